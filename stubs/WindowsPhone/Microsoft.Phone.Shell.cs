// Stand-in for Microsoft.Phone.Shell: the application service and its lifetime events, the page's
// application bar and the app's tile on the start screen (its update is printed).
using System;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public enum ApplicationBarMode { Default, Minimized }

    public class LaunchingEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

#pragma warning disable CS0067 // the stand-in phone never sends the app to the background
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        internal void RaiseLaunching()
        {
            if (Launching != null)
                Launching(this, new LaunchingEventArgs());
        }

        internal void RaiseClosing()
        {
            if (Closing != null)
                Closing(this, new ClosingEventArgs());
        }
    }

    public class ApplicationBarMenuItem
    {
        public ApplicationBarMenuItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class ApplicationBar
    {
        public ApplicationBarMode Mode { get; set; }

        public List<ApplicationBarMenuItem> MenuItems { get; } = new List<ApplicationBarMenuItem>();
    }

    public abstract class ShellTileData
    {
        public string Title { get; set; }
    }

    public class FlipTileData : ShellTileData
    {
        public string BackContent { get; set; }

        public Uri BackgroundImage { get; set; }

        public string WideBackContent { get; set; }

        public Uri WideBackgroundImage { get; set; }
    }

    public class ShellTile
    {
        /// <summary>As on the phone, the app's own tile.</summary>
        public static IEnumerable<ShellTile> ActiveTiles { get; } = new[] { new ShellTile() };

        public void Update(ShellTileData data)
        {
            // This prints the tile data and changes no tile. The cast throws InvalidCastException
            // for any ShellTileData other than FlipTileData, whereas the phone also takes iconic
            // and cycle tile data.
            FlipTileData flip = (FlipTileData)data;
            Console.WriteLine("Tile updated: Title \"" + flip.Title + "\", BackContent \"" + flip.BackContent
                + "\", BackgroundImage " + flip.BackgroundImage + ", WideBackContent \"" + flip.WideBackContent
                + "\", WideBackgroundImage " + flip.WideBackgroundImage);
        }
    }
}
