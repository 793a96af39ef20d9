// What the Windows Phone build generates from About.xaml (About.g.cs): the fields of its x:Name
// elements and InitializeComponent, which loads the XAML and finds each of them.
namespace Torbetra.WP8
{
    public partial class About : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Grid ContentPanel;
        internal System.Windows.Controls.TextBlock versionText;
        internal System.Windows.Controls.Button opinion;

        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Torbetra.WP8;component/About.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.versionText = ((System.Windows.Controls.TextBlock)(this.FindName("versionText")));
            this.opinion = ((System.Windows.Controls.Button)(this.FindName("opinion")));
        }
    }
}
