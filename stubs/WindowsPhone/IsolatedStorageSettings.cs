// Stand-in for the phone's IsolatedStorageSettings: a real store. Save() writes it to a file of the
// app's own, IsolatedStorage/ApplicationSettings.json beside the built program, and the next start
// reads it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private static IsolatedStorageSettings applicationSettings;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static string FilePath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "IsolatedStorage", "ApplicationSettings.json"); }
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings ?? (applicationSettings = Read()); }
        }

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }

        /// <summary>A new start of the app reads the store again.</summary>
        internal static void Reset()
        {
            applicationSettings = null;
        }

        private static IsolatedStorageSettings Read()
        {
            IsolatedStorageSettings settings = new IsolatedStorageSettings();
            if (File.Exists(FilePath))
                foreach (KeyValuePair<string, string> pair in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)))
                    settings.values[pair.Key] = pair.Value;
            return settings;
        }
    }
}
