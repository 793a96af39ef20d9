// Stand-in for the Silverlight elements that the app's XAML names (System.Windows.Controls, .Shapes,
// .Media.Animation), the tap's event data (.Input) and XmlLanguage (.Markup).
using System;
using WindowsPhone;

namespace System.Windows.Controls
{
    public class Grid : FrameworkElement { }

    public class ProgressBar : FrameworkElement { }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement { }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
        private bool running;

        public event EventHandler Completed;

        /// <summary>On the phone the fade takes half a second, so Completed comes after the work that
        /// the current input set going.</summary>
        public void Begin()
        {
            if (running)
                return;
            running = true;
            Phone.Defer(() =>
            {
                running = false;
                if (Completed != null)
                    Completed(this, EventArgs.Empty);
            });
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Markup
{
    public sealed class XmlLanguage
    {
        private XmlLanguage(string tag)
        {
            IetfLanguageTag = tag;
        }

        public string IetfLanguageTag { get; private set; }

        public static XmlLanguage GetLanguage(string ietfLanguageTag)
        {
            return new XmlLanguage(ietfLanguageTag);
        }
    }
}
