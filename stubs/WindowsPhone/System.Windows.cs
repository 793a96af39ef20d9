// Stand-in for Silverlight for Windows Phone's System.Windows: the application, the elements and the
// message box that the app calls or its XAML sets. There is no screen: the phone's part prints it.
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows.Input;
using System.Windows.Markup;
using WindowsPhone;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public enum FlowDirection { LeftToRight, RightToLeft }

    public enum MessageBoxButton { OK, OKCancel }

    public enum MessageBoxResult { None, OK, Cancel }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }

    public class ResourceDictionary : Dictionary<object, object> { }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Application
    {
        public static Application Current { get; private set; }

        internal bool Closed;

        public Application()
        {
            Current = this;
            IsolatedStorageSettings.Reset();
        }

#pragma warning disable CS0067 // the stand-in never crashes the app on purpose
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
#pragma warning restore CS0067

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        /// <summary>
        /// This only sets the flag that stops the phone's part reading input, so the caller's code
        /// runs on. Like the phone's Terminate, it raises no Closing; Back raises Closing itself
        /// before calling Terminate.
        /// </summary>
        public void Terminate()
        {
            Closed = true;
        }
    }

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public double Opacity { get; set; } = 1;

        public bool IsHitTestVisible { get; set; } = true;

        public event EventHandler<GestureEventArgs> Tap;

        internal void RaiseTap()
        {
            if (Tap != null)
                Tap(this, new GestureEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>The elements that x:Name registered in this element's XAML, in XAML order.</summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public XmlLanguage Language { get; set; }

        public FlowDirection FlowDirection { get; set; }

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            object element;
            return Names.TryGetValue(name, out element) ? element : null;
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null)
                Loaded(this, new RoutedEventArgs());
        }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            // This returns OK at once, even for OKCancel, whereas the phone's MessageBox waits for
            // the user and can give Cancel.
            Console.WriteLine("Message box [" + caption + "] " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
