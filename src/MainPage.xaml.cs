/*
 * Wraps a web site in a browser control and adds phone-side navigation around it. OnNavigatedTo
 * builds the start address from the market and language saved in isolated storage. The Navigating
 * handler keeps addresses containing the host inside the control and sends other links to the
 * phone's browser, dialler or mail composer. The Navigated handler keeps its own history stack;
 * when a loaded address carries marketSelect and langSelect, it saves them, switches the thread
 * culture and rebuilds the app bar. The back key walks that history, and a splash overlay with a
 * loading bar covers each load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Shell;
using System.Reflection;
using Microsoft.Phone.Info;

using Torbetra.WP8.Resources;
using System.IO.IsolatedStorage;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Runtime.CompilerServices;
using Ailon.WP.Utils;
using System.Net.NetworkInformation;
using System.Web;

namespace Torbetra.WP8
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Start address for the web control; it is reset to host on each visit to the page and
        /// then extended with the locale path.
        /// </summary>
        private string url = host;
        private string requestedUrl;
        private string language;
        private string market;
        /// <summary>
        /// Address shown at present; it is pushed onto history when a different address loads.
        /// </summary>
        private Uri current;
        /// <summary>
        /// Stays true until the page is first left, so the start address is loaded into the control
        /// only on the first visit, and a return keeps the page already shown.
        /// </summary>
        private bool isNewInstance;
        /// <summary>
        /// Base address that every in-app link must contain; it is also the prefix of the start
        /// address.
        /// </summary>
        private static string host = AppResources.ProdHost;


        /// <summary>
        /// Addresses behind the current one, newest on top; the back key and failed loads return to
        /// the top entry.
        /// </summary>
        private Stack<Uri> history = new Stack<Uri>();

        private IsolatedStorageSettings appSettings = IsolatedStorageSettings.ApplicationSettings;

        public MainPage()
        {
            InitializeComponent();
            isNewInstance = true;
            BuildLocalizedApplicationBar();
            webControl.NavigationFailed += new NavigationFailedEventHandler(webControl_NavigationFailed);
            webControl.LoadCompleted += new LoadCompletedEventHandler(browser_LoadCompleted);
            webControl.Navigating += new EventHandler<NavigatingEventArgs>(webControl_Navigating);
            // Keeps history in step with the control. An address equal to the top entry is taken
            // as a return to it and popped; any other address pushes the previous one. Example:
            // after loading A, B and C, the stack is [A, B] with C current; going back loads B,
            // which matches the top, so the stack becomes [A] and B is current.
            webControl.Navigated += (s, e) =>
            {
                Uri old = null;
                if (history.Count > 0)
                {
                    old = history.Peek();
                }
                if (e.Uri == old)
                {
                    history.Pop();
                }
                else if (current != null)
                {
                    history.Push(current);
                }
                current = e.Uri;

                if (HttpUtility.UrlDecode(e.Uri.OriginalString).Contains("marketSelect=") && HttpUtility.UrlDecode(e.Uri.OriginalString).Contains("langSelect=")) {
                    // The offsets are the lengths of 'marketSelect=' (13) and 'langSelect=' (11),
                    // and two characters are taken after each. For example,
                    // '...marketSelect=GB&langSelect=en' yields market GB and language en. Fewer
                    // than two characters left after a key throws ArgumentOutOfRangeException.
                    market = HttpUtility.UrlDecode(e.Uri.OriginalString).Substring(HttpUtility.UrlDecode(e.Uri.OriginalString).IndexOf("marketSelect=") + 13, 2);
                    language = HttpUtility.UrlDecode(e.Uri.OriginalString).Substring(HttpUtility.UrlDecode(e.Uri.OriginalString).IndexOf("langSelect=") + 11, 2);
                    // Each setting is written and saved only when it is missing or differs from
                    // the stored value.
                    if (appSettings.Contains("market") && !((string)appSettings["market"]).Equals(market) || !appSettings.Contains("market"))
                    {
                        appSettings["market"] = market;
                        appSettings.Save();
                    }
                    if ((appSettings.Contains("lang") && !((string)appSettings["lang"]).Equals(language)) || !appSettings.Contains("lang"))
                    {
                        appSettings["lang"] = language;
                        appSettings.Save();
                    }
                    // Emptying the history once a market or language is chosen means back cannot
                    // return to pages loaded under the earlier selection.
                    while (history.Count > 0)
                    {
                     
                            history.Pop();
                        
                    }
                    if (appSettings.Contains("market") && appSettings.Contains("lang"))
                    {
                        language = (string)appSettings["lang"];
                        // Chinese is mapped to the zh-Hans culture; any other code is used
                        // directly as the culture name.
                        if (!language.Equals("zh"))
                        {
                            Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                        }
                        else {
                            Thread.CurrentThread.CurrentCulture = new CultureInfo(language + "-Hans");
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language + "-Hans");
                        }
                        // Rebuilding the bar rereads AppResources, which looks strings up in the
                        // current UI culture, so the menu labels follow the new language.
                        BuildLocalizedApplicationBar();
                    }
                }
                string html = webControl.SaveToString();
               
                // Each loaded page raises the splash and loading bar again and starts fadeOut to
                // fade them away.
                Splash.Visibility = System.Windows.Visibility.Visible;
                loadingBar.Visibility = System.Windows.Visibility.Visible;
                fadeOut.Begin();
            };
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            url = host;
/// Gestion des langues multiples
            if (appSettings.Contains("market") && appSettings.Contains("lang"))
            {
                language = (string)appSettings["lang"];
                market = (string)appSettings["market"];
                // The language code picks the host suffix: en, zh and ko get country domains, and
                // any other code is appended as is. Example: lang en and market GB give host +
                // 'co.uk/GB/en/local/home/home/HomePageAction.do?marketSelect=GB&langSelect=en'.
                if (language.Equals("en"))
                {
                    url += "co.uk";
                }
                else if (language.Equals("zh")) {
                    url += "com.cn";
                }
                else if (language.Equals("ko")) {
                    url += "co.kr";
                }
                else {
                    url += language;
                }
                // French replaces the built address with a fixed absolute one for market FR.
                if (!language.ToLower().Equals("fr"))
                {
                    url += "/" + market;
                    url += "/" + language;
                    url += "/local/home/home/HomePageAction.do";
                    url += "?marketSelect="+market;
                    url +=  "&langSelect=" + language;
                }else{
                    url="https://mobile.airline.example/FR/fr/local/home/home/HomePageAction.do?marketSelect=FR&langSelect=fr";
                }
            }else{
                url = url+"fr";
            }

            if (isNewInstance)
            {
                webControl.Source = new Uri(url, UriKind.RelativeOrAbsolute);
            }
            requestedUrl = "";
        }

        private void webControl_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            e.Handled = true;
            // When online, the user is told and the control retries, using the top history entry
            // if there is one and otherwise the start address. When offline, the app is terminated
            // after the message.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show(AppResources.ProblemPage, AppResources.ProblemPage, MessageBoxButton.OK);
                if (history.Count > 0)
                {
                    webControl.Navigate(history.Peek());
                    Splash.Opacity = 1;
                    Splash.Visibility = System.Windows.Visibility.Visible;
                    loadingBar.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // url.Substring(0, url.Length - 2) drops the last two characters of url and
                    // appends the current language. With no saved selection, url is host + 'fr',
                    // so language en makes the retry address host + 'en'.
                    if (language == null || language == "")
                    {
                        webControl.Source = new Uri(url, UriKind.RelativeOrAbsolute);
                    }
                    else  webControl.Source = new Uri(url.Substring(0, url.Length - 2)+ language, UriKind.RelativeOrAbsolute);
                }
            }
            else
            {
                MessageBox.Show(AppResources.NoConnectionMessage, AppResources.NoConnectionTitle, MessageBoxButton.OK);
                App.Current.Terminate();
            }
        }
        /// <summary>
        /// Every navigation raises the splash and loading bar and records the requested address.
        /// Addresses that do not contain host are cancelled and handed to phone tasks instead.
        /// </summary>
        private async void webControl_Navigating(object sender, NavigatingEventArgs e)
        {

            Splash.Opacity = 1;
            Splash.Visibility = System.Windows.Visibility.Visible;
            loadingBar.Visibility = System.Windows.Visibility.Visible;
            requestedUrl = e.Uri.OriginalString;
            // The test is a substring match on the whole address, so any address that contains
            // host anywhere, including in its query, stays in the control.
            if (!e.Uri.OriginalString.Contains(host))
            {  //External Link
                e.Cancel = true;
                Splash.Visibility = System.Windows.Visibility.Visible;
                loadingBar.Visibility = System.Windows.Visibility.Visible;
                // A cancelled navigation loads nothing, so fadeOut is started here to take down
                // the overlay just raised.
                fadeOut.Begin();
                // The three scheme checks are independent, so an address matching more than one
                // launches more than one task.
                if (e.Uri.OriginalString.Contains("http://") || e.Uri.OriginalString.Contains("https://"))
                {
                    WebBrowserTask webBrowserTask = new WebBrowserTask();
                    webBrowserTask.Uri = e.Uri;
                    webBrowserTask.Show();
                }
                if (e.Uri.OriginalString.Contains("tel:"))
                {
                    PhoneCallTask phoneCallTask = new PhoneCallTask();
                    phoneCallTask.PhoneNumber = e.Uri.OriginalString.Replace("tel:", String.Empty);
                    phoneCallTask.Show();

                }
                if (e.Uri.OriginalString.Contains("mailto:"))
                {
                    EmailComposeTask emailComposeTask = new EmailComposeTask();
                    emailComposeTask.To = e.Uri.OriginalString.Replace("mailto:", String.Empty);
                    emailComposeTask.Show();
                }
            }
        }

        // Build a localized ApplicationBar
        private void BuildLocalizedApplicationBar()
        {
            // Set the page's ApplicationBar to a new instance of ApplicationBar.
            ApplicationBar = new ApplicationBar();
            ApplicationBar.Mode = ApplicationBarMode.Minimized;
            ApplicationBarMenuItem home = new ApplicationBarMenuItem(AppResources.Home);
            ApplicationBarMenuItem settings = new ApplicationBarMenuItem(AppResources.Settings);
            settings.Click += settings_Click;
            // The version is shown as a menu item label; its click handler about_Click opens the About page.
            AssemblyName appAssemblyName = new AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            Version version = appAssemblyName.Version;

            ApplicationBarMenuItem aboutMenuItem = new ApplicationBarMenuItem(AppResources.Version + ": " + version);
            aboutMenuItem.Click += about_Click;

            ApplicationBarMenuItem opinion = new ApplicationBarMenuItem(AppResources.GiveOpinion);
            opinion.Click += contactUs_Click;

            ApplicationBar.MenuItems.Add(opinion);
            ApplicationBar.MenuItems.Add(aboutMenuItem);
            
        }

        /// <summary>
        /// Prepares a feedback mail and opens the phone's mail composer. The subject carries the
        /// assembly version, and the body lists the firmware, hardware and OS versions, followed by
        /// the device name that PhoneNameResolver derives from the manufacturer and model reported
        /// by DeviceStatus.
        /// </summary>
        private void contactUs_Click(object sender, EventArgs e)
        {
            AssemblyName appAssemblyName = new AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            Version version = appAssemblyName.Version;
            string body = "";
            string value = null;
            string result = DeviceStatus.DeviceFirmwareVersion;
            body = body + "Firmware Version: " + result + Environment.NewLine;
            result = DeviceStatus.DeviceHardwareVersion;
            body = body + "Hardware Version: " + result + Environment.NewLine;           
                value = Environment.OSVersion.Version.ToString(); 
            body = body + "OS Version: " + value + Environment.NewLine ;
            body = body + PhoneNameResolver.Resolve(DeviceStatus.DeviceManufacturer,DeviceStatus.DeviceName).FullCanonicalName; 
            EmailComposeTask email = new EmailComposeTask();
            email.To = "app.support@airline.example";
            email.Subject = "[WP8] Report " + version;
            email.Body = Environment.NewLine + "--------------" + Environment.NewLine + body;           
            email.Show();
        }
        private void about_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }
        private void settings_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Settings.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Once a page finishes loading, shows the control, lets it accept touch and hides the
        /// loading bar.
        /// </summary>
        private void browser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            
                webControl.Opacity = 1;
                loadingBar.Visibility = System.Windows.Visibility.Collapsed;
                webControl.IsHitTestVisible = true;
            
        }

        private void fadeOut_Completed(object sender, EventArgs e)
        {
            this.Splash.Visibility = System.Windows.Visibility.Collapsed;
            loadingBar.Visibility = System.Windows.Visibility.Collapsed;
            // Removing browser_LoadCompleted here means it handles only loads that finish before
            // the first fadeOut completes; later loads no longer run it.
            webControl.LoadCompleted -= new LoadCompletedEventHandler(browser_LoadCompleted);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            webControl.Navigated -= WebBrowser_Navigated;
            isNewInstance = false;
        }

        private void WebBrowser_Navigated(object sender, NavigationEventArgs e)
        {
            loadingBar.Visibility = Visibility.Collapsed;
            // if we last navigated to this url from the history (i.e. back or forward)
            // then the current url is one event behind and we should compensate
            Uri old = null;
            if (history.Count > 0)
            {
                old = history.Peek();
            }
            if (e.Uri == old)
            {
                history.Pop();
            }
            else if (this.current != null)
            {
                history.Push(this.current);
            }

            this.current = e.Uri;
        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
            try
            {
                // Empties the frame back stack first, so when the history below is also empty, the
                // default back action has no earlier page in the app to return to.
                while (NavigationService.RemoveBackEntry() != null)
                    ;  // do nothing
            }
            catch (NullReferenceException)
            {
                // swallow :P
            }
            // With history left, back reloads the top entry in the control and is cancelled; the
            // Navigated handler then pops that entry because its address matches.
            if (history.Count > 0)
            {
                webControl.Navigate(history.Peek());
                Splash.Opacity = 1;
                Splash.Visibility = System.Windows.Visibility.Visible;
                loadingBar.Visibility = System.Windows.Visibility.Visible;
                e.Cancel = true;
            }
        }
       
    }
}
