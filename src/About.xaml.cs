/*
 * Shows the assembly version and a feedback label when a network is available, otherwise a
 * no-connection message box. Arriving here empties the frame back stack, so the hardware back key
 * and the button both move forward to the main page rather than returning to it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Torbetra.WP8.Resources;
using System.Reflection;

namespace Torbetra.WP8
{
    public partial class About : PhoneApplicationPage
    {
        public About()
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(About_Loaded);
        }

        private void About_Loaded(object sender, RoutedEventArgs e)
        {
           // When offline, the version and feedback labels keep whatever the XAML gives them, and
           // only the message box appears.
           if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                AssemblyName appAssemblyName = new AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
                opinion.Content = Torbetra.WP8.Resources.AppResources.GiveOpinion;
                Version version = appAssemblyName.Version;
                versionText.Text = Torbetra.WP8.Resources.AppResources.Version + ": " + version;
            }
            else
            {
                MessageBox.Show(AppResources.NoConnectionMessage, AppResources.NoConnectionTitle, MessageBoxButton.OK);
            }
        }
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Removes every back entry, so nothing in the app remains behind this page.
            while (NavigationService.CanGoBack)
            {
                NavigationService.RemoveBackEntry();
            }
        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            // Cancelling the default action keeps the emptied back stack from ending the app; the
            // forward navigation to the main page above stands instead.
            e.Cancel = true;
        }

        private void Button_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
