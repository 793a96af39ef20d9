// Replacement for the outside library Ailon.WP.Utils, which no registry serves: turns a phone's raw
// maker and device names into its readable name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ailon.WP.Utils
{
    public class CanonicalPhoneName
    {
        public string FullCanonicalName { get; set; }
    }

    public static class PhoneNameResolver
    {
        private static readonly Dictionary<string, string> Makers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "NOKIA", "Nokia" }, { "SAMSUNG", "Samsung" }, { "HTC", "HTC" }, { "HUAWEI", "Huawei" }
        };

        /// <summary>Model codes that a device name starts with, and the model's marketing name.</summary>
        private static readonly Dictionary<string, string> Models = new Dictionary<string, string>
        {
            { "RM-914", "Lumia 520" }, { "RM-885", "Lumia 720" }, { "RM-821", "Lumia 920" },
            { "RM-875", "Lumia 1020" }, { "GT-I8750", "ATIV S" }, { "PM23300", "Windows Phone 8X" }
        };

        public static CanonicalPhoneName Resolve(string manufacturer, string deviceName)
        {
            string maker;
            if (!Makers.TryGetValue(manufacturer, out maker))
                maker = manufacturer;
            string model = Models.Where(code => deviceName.StartsWith(code.Key, StringComparison.OrdinalIgnoreCase))
                .Select(code => code.Value).FirstOrDefault() ?? deviceName;
            return new CanonicalPhoneName { FullCanonicalName = maker + " " + model };
        }
    }
}
