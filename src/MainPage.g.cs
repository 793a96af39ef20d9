// What the Windows Phone build generates from MainPage.xaml (MainPage.g.cs): the fields of its x:Name
// elements and InitializeComponent, which loads the XAML and finds each of them.
namespace Torbetra.WP8
{
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        internal System.Windows.Media.Animation.Storyboard fadeOut;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Grid ContentPanel;
        internal Microsoft.Phone.Controls.WebBrowser webControl;
        internal System.Windows.Shapes.Rectangle Splash;
        internal System.Windows.Controls.ProgressBar loadingBar;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Torbetra.WP8;component/MainPage.xaml", System.UriKind.Relative));
            this.fadeOut = ((System.Windows.Media.Animation.Storyboard)(this.FindName("fadeOut")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.webControl = ((Microsoft.Phone.Controls.WebBrowser)(this.FindName("webControl")));
            this.Splash = ((System.Windows.Shapes.Rectangle)(this.FindName("Splash")));
            this.loadingBar = ((System.Windows.Controls.ProgressBar)(this.FindName("loadingBar")));
        }
    }
}
