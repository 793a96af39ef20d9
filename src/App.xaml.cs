/*
 * Sets up the application by registering the unhandled-exception hook, building the root frame,
 * applying a saved language and refreshing the primary tile. The frame is created and its
 * navigation handlers are attached before the language step, which writes to the frame. The frame
 * becomes the visible root only after its first navigation. A reset navigation arms a one-time
 * clearing of the back stack on the next new or refresh navigation. With a debugger attached,
 * failures break into it and the frame-rate counter is shown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Torbetra.WP8.Resources;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Globalization;
using System.Windows.Markup;

namespace Torbetra.WP8
{
    public partial class App : Application
    {
        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            UnhandledException += Application_UnhandledException;

            InitializeComponent();
            // Must run before InitializeLanguage, which sets RootFrame.Language and FlowDirection
            // and needs the frame to exist.
            InitializePhoneApplication();

            InitializeLanguage();

            if (System.Diagnostics.Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = true;

                // Disabling idle detection only while debugging keeps the screen from locking
                // during a debug session.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }

        private bool phoneApplicationInitialized;

        private void InitializePhoneApplication()
        {
            // Prevents a second frame from being built if this runs again.
            if (phoneApplicationInitialized)
                return;

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            RootFrame.Navigated += CheckForResetNavigation;

            phoneApplicationInitialized = true;
            
            // The first active tile is the app's primary tile; its data is replaced with the
            // bundled front and wide background images.
            ShellTile s = ShellTile.ActiveTiles.FirstOrDefault();
            if (s != null)
            {
                FlipTileData flip = new FlipTileData();
                flip.Title = "";
                flip.BackContent = "";
                flip.BackgroundImage = new Uri("/Assets/Tiles/ApplicationIcon.png",
                    UriKind.Relative);
                flip.WideBackContent = "";
                flip.WideBackgroundImage = new Uri("/Assets/Tiles/FlipCycleTileLarge.png",
                    UriKind.Relative);

                                s.Update(flip);
            }
        }

        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Assigning RootVisual only after the first page has navigated keeps the splash screen
            // up until there is content to show; the handler then detaches, so this runs once.
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        private void CheckForResetNavigation(object sender, NavigationEventArgs e)
        {
            // A reset only arms ClearBackStackAfterReset; the stack is cleared on the navigation
            // event that follows.
            if (e.NavigationMode == NavigationMode.Reset)
                RootFrame.Navigated += ClearBackStackAfterReset;
        }

        private void ClearBackStackAfterReset(object sender, NavigationEventArgs e)
        {
            // Detaches first, so it handles exactly one navigation after a reset, whether or not
            // it clears anything.
            RootFrame.Navigated -= ClearBackStackAfterReset;

            // Only a new or refreshed page clears the stack; other modes, such as going back,
            // leave the entries in place.
            if (e.NavigationMode != NavigationMode.New && e.NavigationMode != NavigationMode.Refresh)
                return;
            
            // RemoveBackEntry returns null once the stack is empty, which ends the loop.
            while (RootFrame.RemoveBackEntry() != null)
            {
                
            }
        }

        private void InitializeLanguage()
        {
            try
            {
                // Set the font to match the display language defined by the
                // ResourceLanguage resource string for each supported language.
                //
                // Fall back to the font of the neutral language if the Display
                // language of the phone is not supported.
                //
                // If a compiler error is hit then ResourceLanguage is missing from
                // the resource file.
                IsolatedStorageSettings appSettings = IsolatedStorageSettings.ApplicationSettings;
                string lang ;
                // A stored language is applied only when both the market and lang settings exist,
                // both written by the main page. The thread cultures are set before AppResources
                // is read below, so ResourceLanguage and ResourceFlowDirection come from that
                // language's resources.
                if (appSettings.Contains("market") && appSettings.Contains("lang"))
                {
                    lang = (string)appSettings["lang"];
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                }
                RootFrame.Language = XmlLanguage.GetLanguage(AppResources.ResourceLanguage);
                FlowDirection flow = (FlowDirection)Enum.Parse(typeof(FlowDirection), AppResources.ResourceFlowDirection);
                RootFrame.FlowDirection = flow;
            }
            catch
            {
                // If an exception is caught here it is most likely due to either
                // ResourceLangauge not being correctly set to a supported language
                // code or ResourceFlowDirection is set to a value other than LeftToRight
                // or RightToLeft.

                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }

                // Rethrowing after the optional debugger break lets the startup failure propagate
                // out of the constructor.
                throw;
            }
        }
    }
}
