// The phone's part, standing in for the phone that runs the app: given the app, it raises Launching,
// navigates the app's frame to /MainPage.xaml, then takes a user's input lines and prints the screen
// after each. Input: link URI, back, menu N, tap NAME, fail, quit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public class Phone
    {
        private static readonly Queue<Action> deferred = new Queue<Action>();
        private readonly Application app;

        public Phone(Application app)
        {
            this.app = app;
            deferred.Clear();
        }

        /// <summary>Work that finishes after the work that the current input set going.</summary>
        internal static void Defer(Action work)
        {
            deferred.Enqueue(work);
        }

        public void Run(TextReader input)
        {
            PhoneApplicationService.Current.RaiseLaunching();
            // The start page is fixed here; the phone opens the page that the app's manifest names
            // as its navigation page.
            PhoneApplicationFrame.Current.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            Settle();
            string line;
            while (!app.Closed && (line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                if (words[0] == "quit")
                    return;
                PhoneApplicationPage page = (PhoneApplicationPage)PhoneApplicationFrame.Current.Content;
                WebBrowser browser = page.Names.Values.OfType<WebBrowser>().FirstOrDefault();
                if (words[0] == "link" && browser != null && words.Length == 2)
                    browser.Navigate(new Uri(words[1], UriKind.RelativeOrAbsolute));
                else if (words[0] == "back")
                    Back(page);
                else if (words[0] == "menu" && words.Length == 2 && page.ApplicationBar != null)
                    page.ApplicationBar.MenuItems[int.Parse(words[1]) - 1].RaiseClick();
                else if (words[0] == "tap" && words.Length == 2 && page.FindName(words[1]) is UIElement target)
                    target.RaiseTap();
                else if (words[0] == "fail" && browser != null)
                    browser.Fail();
                else
                    Console.WriteLine("Not understood: " + line);
                Settle();
            }
        }

        /// <summary>The hardware back key: unless the page cancels, back to the previous page; with
        /// none, the app closes.</summary>
        private void Back(PhoneApplicationPage page)
        {
            CancelEventArgs e = new CancelEventArgs();
            page.OnBackKeyPress(e);
            if (!e.Cancel && !PhoneApplicationFrame.Current.GoBack())
            {
                PhoneApplicationService.Current.RaiseClosing();
                app.Terminate();
            }
        }

        private void Settle()
        {
            while (deferred.Count > 0 && !app.Closed)
                deferred.Dequeue()();
            if (app.Closed)
            {
                Console.WriteLine("-- the app is closed");
                return;
            }
            PhoneApplicationPage page = (PhoneApplicationPage)PhoneApplicationFrame.Current.Content;
            Console.WriteLine("== " + page.GetType().Name);
            foreach (KeyValuePair<string, object> named in page.Names.Where(pair => pair.Value is UIElement))
            {
                UIElement element = (UIElement)named.Value;
                string state = named.Key + ": " + element.Visibility;
                if (element is WebBrowser)
                    state += ", page " + ((WebBrowser)element).Source.OriginalString + ", Opacity " + element.Opacity
                        + ", hit testing " + element.IsHitTestVisible;
                else if (element is TextBlock)
                    state += ", Text " + ((TextBlock)element).Text;
                else if (element is Button)
                    state += ", Content " + ((Button)element).Content;
                Console.WriteLine(state);
            }
            if (page.ApplicationBar != null)
                for (int i = 0; i < page.ApplicationBar.MenuItems.Count; i++)
                    Console.WriteLine("menu " + (i + 1) + ": " + page.ApplicationBar.MenuItems[i].Text);
        }
    }
}
