using System;
using System.IO;
using System.Linq;
using WindowsPhone;
using Xunit;

// The app and the stand-in phone are one of each per process, as on the phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torbetra.WP8.Tests
{
    public class AppTests
    {
        public AppTests()
        {
            // Each test starts with nothing saved.
            string store = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage");
            if (Directory.Exists(store))
                Directory.Delete(store, true);
        }

        /// <summary>Starts the real App as the start command does and returns what it printed.</summary>
        private static string Run(params string[] lines)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            new Phone(new App()).Run(new StringReader(string.Join("\n", lines)));
            return output.ToString();
        }

        private static string LastScreen(string output)
        {
            return output.Substring(output.LastIndexOf("== "));
        }

        [Fact]
        public void LaunchShowsTheStartPageOnceTheSplashHasFaded()
        {
            string output = Run("quit");

            Assert.Contains("Tile updated: Title \"\", BackContent \"\", BackgroundImage /Assets/Tiles/ApplicationIcon.png, "
                + "WideBackContent \"\", WideBackgroundImage /Assets/Tiles/FlipCycleTileLarge.png", output);
            Assert.Equal(new[]
            {
                "== MainPage",
                "LayoutRoot: Visible",
                "ContentPanel: Visible",
                "webControl: Visible, page https://mobile.airline.fr, Opacity 1, hit testing True",
                "Splash: Collapsed",
                "loadingBar: Collapsed",
                "menu 1: Donnez un avis",
                "menu 2: Version: 1.0.0.0",
            }, LastScreen(output).Split('\n').Select(line => line.TrimEnd()).Where(line => line != ""));
        }
    }
}
