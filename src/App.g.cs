// What the Windows Phone build generates from App.xaml (App.g.cs): InitializeComponent loads the XAML.
namespace Torbetra.WP8
{
    public partial class App : System.Windows.Application
    {
        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Torbetra.WP8;component/App.xaml", System.UriKind.Relative));
        }
    }
}
