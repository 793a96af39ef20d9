/*
 * Drives the real App through a scripted Phone and checks the text the phone prints. Run builds a
 * fresh Phone around a new App, feeds it newline-joined commands such as link, back, fail, menu
 * and tap, and captures Console output. The constructor resets cultures and deletes the isolated
 * storage folder before each test, so a test that calls Run twice sees only what its own first run
 * saved. LastScreen and Pages pull the final screen and the browser page out of that output.
 */
using System;
using System.Globalization;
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
        /// <summary>
        /// xUnit makes a new instance per test, so this reset runs before every Fact.
        /// </summary>
        public AppTests()
        {
            // Each test starts with nothing saved, in no culture of the app's.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            // Saved settings such as market and language live under this folder, and a recursive
            // delete clears them.
            string store = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage");
            if (Directory.Exists(store))
                Directory.Delete(store, true);
        }

        /// <summary>Starts the real App as the start command does and returns what it printed.</summary>
        private static string Run(params string[] lines)
        {
            StringWriter output = new StringWriter();
            // This replaces process-wide output, which is one reason the assembly attribute turns
            // off parallel tests.
            Console.SetOut(output);
            new Phone(new App()).Run(new StringReader(string.Join("\n", lines)));
            return output.ToString();
        }

        private static string LastScreen(string output)
        {
            // Each screen starts with an "== " header; output with no header makes LastIndexOf
            // return -1 and Substring throw.
            return output.Substring(output.LastIndexOf("== "));
        }

        /// <summary>The browser's page on each screen printed.</summary>
        private static string[] Pages(string output)
        {
            // For "webControl: Visible, page X, Opacity 1, ..." the second ", " piece is "page X",
            // and removing the prefix leaves X.
            return output.Split('\n').Where(line => line.StartsWith("webControl: "))
                .Select(line => line.Split(", ")[1].Substring("page ".Length)).ToArray();
        }

        [Fact]
        public void LaunchShowsTheStartPageOnceTheSplashHasFaded()
        {
            string output = Run("quit");

            Assert.Contains("Tile updated: Title \"\", BackContent \"\", BackgroundImage /Assets/Tiles/ApplicationIcon.png, "
                + "WideBackContent \"\", WideBackgroundImage /Assets/Tiles/FlipCycleTileLarge.png", output);
            // Trailing spaces and blank lines are dropped so only the listed elements are
            // compared.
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
    
        [Fact]
        public void MarketAndLanguageOfAPageAreSavedAndMakeTheNextStartUrl()
        {
            const string english = "https://mobile.airline.co.uk/GB/en/local/home/home/HomePageAction.do?marketSelect=GB&langSelect=en";
            Run("link " + english, "quit");
            // Resetting the UI culture after the first run means the "en" check below proves the
            // second launch restored it from storage.
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;

            // Single asserts that the second launch printed exactly one page, the saved URL.
            Assert.Equal(english, Pages(Run("quit")).Single());
            Assert.Equal("en", CultureInfo.CurrentUICulture.Name);
        }

        [Fact]
        public void ChineseIsSetAsSimplifiedChineseAndStartsOnTheChineseHost()
        {
            const string chinese = "https://mobile.airline.com.cn/CN/zh/local/home/home/HomePageAction.do?marketSelect=CN&langSelect=zh";
            Run("link " + chinese, "quit");

            Assert.Equal("zh-Hans", CultureInfo.CurrentUICulture.Name);
            Assert.Equal("zh-Hans", CultureInfo.CurrentCulture.Name);
            Assert.Equal(chinese, Pages(Run("quit")).Single());
        }

        [Fact]
        public void FrenchStartsOnTheFixedFrenchUrl()
        {
            Run("link https://mobile.airline.fr/FR/fr/local/home/home/HomePageAction.do?marketSelect=FR&langSelect=fr", "quit");

            // The expected host differs from the link that was followed, so French starts on a
            // fixed URL, not on the saved one.
            Assert.Equal("https://mobile.airline.example/FR/fr/local/home/home/HomePageAction.do?marketSelect=FR&langSelect=fr",
                Pages(Run("quit")).Single());
        }

        [Fact]
        public void OutsideLinksAreHandedToThePhoneAndTheBrowserKeepsItsPage()
        {
            string output = Run("link https://mobile.airline.fr/page2", "link https://www.example.org/", "link tel:0123",
                "link mailto:a@b.example", "quit");

            Assert.Contains("Web browser: https://www.example.org/", output);
            Assert.Contains("Phone call: 0123", output);
            Assert.Contains("Email to: a@b.example", output);
            // Skip(1) leaves out the start page; every later screen must still show page2, so the
            // outside links never moved the browser.
            Assert.All(Pages(output).Skip(1), page => Assert.Equal("https://mobile.airline.fr/page2", page));
        }

        [Fact]
        public void BackGoesToThePreviousPageThenClosesTheApp()
        {
            string output = Run("link https://mobile.airline.fr/page2", "back", "back", "link https://mobile.airline.fr/page3");

            // The second back has no history left and closes the app, so the page3 link is never
            // shown.
            Assert.Equal(new[] { "https://mobile.airline.fr", "https://mobile.airline.fr/page2", "https://mobile.airline.fr" },
                Pages(output));
            Assert.EndsWith("-- the app is closed", output.TrimEnd());
        }

        [Fact]
        public void FailedLoadShowsTheProblemThenRetriesThePreviousOrStartPage()
        {
            // History is start, page2, page3; the failures reload page2, then start, then start
            // again once nothing earlier remains.
            string output = Run("link https://mobile.airline.fr/page2", "link https://mobile.airline.fr/page3", "fail", "fail", "fail", "quit");

            // Splitting on the message and subtracting one counts how often it appears.
            Assert.Equal(3, output.Split("Message box [Un problème est survenue. Redémarrage de l'application.]").Length - 1);
            Assert.Equal(new[]
            {
                "https://mobile.airline.fr", "https://mobile.airline.fr/page2", "https://mobile.airline.fr/page3",
                "https://mobile.airline.fr/page2", "https://mobile.airline.fr", "https://mobile.airline.fr",
            }, Pages(output));
        }
    
        [Fact]
        public void GiveOpinionComposesTheSupportEmailWithThePhonesReadableName()
        {
            string output = Run("menu 1", "quit");

            Assert.Contains("Email to: app.support@airline.example", output);
            Assert.Contains("Subject: [WP8] Report 1.0.0.0", output);
            // Device details are joined with Environment.NewLine, and the OS version comes from
            // the machine running the tests.
            Assert.Contains("Firmware Version: 3051.50009.1451.1000" + Environment.NewLine + "Hardware Version: 1.2.0.0"
                + Environment.NewLine + "OS Version: " + Environment.OSVersion.Version + Environment.NewLine + "Nokia Lumia 520", output);
        }

        [Fact]
        public void VersionOpensAboutWhoseButtonAndBackReturnToMainPage()
        {
            string output = Run("menu 2", "tap opinion", "menu 2", "back", "quit");

            // Both the button tap and back on About lead to MainPage.
            Assert.Equal(new[] { "== MainPage", "== About", "== MainPage", "== About", "== MainPage" },
                output.Split('\n').Where(line => line.StartsWith("== ")).Select(line => line.TrimEnd()));
            Assert.Contains("versionText: Visible, Text Version: 1.0.0.0", output);
            Assert.Contains("opinion: Visible, Content Donnez un avis", output);
            // Back from About returns to MainPage rather than closing the app.
            Assert.DoesNotContain("-- the app is closed", output);
        }
    }
}
