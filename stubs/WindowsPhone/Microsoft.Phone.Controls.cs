// Stand-in for Microsoft.Phone.Controls: the phone's frame, its pages and the WebBrowser control.
// The WebBrowser fetches nothing: it stands in for the renderer and only raises the browser's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;
using WindowsPhone;

namespace Microsoft.Phone.Controls
{
    public class NavigatingEventArgs : CancelEventArgs
    {
        internal NavigatingEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e) { }

        protected internal virtual void OnBackKeyPress(CancelEventArgs e) { }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        /// <summary>The frame that the app creates is the phone's frame.</summary>
        internal static PhoneApplicationFrame Current;

        private readonly Stack<JournalEntry> backStack = new Stack<JournalEntry>();
        private Uri source;

        public PhoneApplicationFrame()
        {
            Current = this;
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        public object Content { get; private set; }

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        /// <summary>Creates the class that the page's XAML names in x:Class and shows it.</summary>
        public bool Navigate(Uri source)
        {
            // Here the whole navigation runs before Navigate returns. A page that is not found
            // raises NavigationFailed and gives false. A page that is found is created and shown,
            // and its Loaded is raised. On the phone, Navigate returns first and the navigation
            // finishes asynchronously.
            Type type = XamlLoader.ClassOf(source);
            if (type == null)
            {
                if (NavigationFailed != null)
                    NavigationFailed(this, new NavigationFailedEventArgs(source));
                return false;
            }
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(type);
            PhoneApplicationPage old = Content as PhoneApplicationPage;
            if (old != null)
            {
                old.OnNavigatedFrom(new NavigationEventArgs(source, NavigationMode.New));
                backStack.Push(new JournalEntry(this.source, old));
            }
            Show(page, source, NavigationMode.New);
            return true;
        }

        public JournalEntry RemoveBackEntry()
        {
            return backStack.Count > 0 ? backStack.Pop() : null;
        }

        /// <summary>Goes back to the previous page; false when there is none.</summary>
        internal bool GoBack()
        {
            if (backStack.Count == 0)
                return false;
            JournalEntry entry = backStack.Pop();
            ((PhoneApplicationPage)Content).OnNavigatedFrom(new NavigationEventArgs(entry.Source, NavigationMode.Back));
            Show(entry.Page, entry.Source, NavigationMode.Back);
            return true;
        }

        private void Show(PhoneApplicationPage page, Uri source, NavigationMode mode)
        {
            NavigationEventArgs e = new NavigationEventArgs(source, mode);
            Content = page;
            this.source = source;
            page.NavigationService = new NavigationService(this);
            page.OnNavigatedTo(e);
            if (Navigated != null)
                Navigated(this, e);
            page.RaiseLoaded();
        }
    }

    public class WebBrowser : FrameworkElement
    {
        private Uri source;

        public event EventHandler<NavigatingEventArgs> Navigating;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event LoadCompletedEventHandler LoadCompleted;

        public event NavigationFailedEventHandler NavigationFailed;

        public Uri Source
        {
            get { return source; }
            set { Navigate(value); }
        }

        public void Navigate(Uri uri)
        {
            // Navigated and LoadCompleted fire right after Navigating, before Navigate returns.
            // The phone's WebBrowser raises them asynchronously, once the page has loaded.
            NavigatingEventArgs navigating = new NavigatingEventArgs(uri);
            if (Navigating != null)
                Navigating(this, navigating);
            if (navigating.Cancel)
                return;
            source = uri;
            NavigationEventArgs e = new NavigationEventArgs(uri, NavigationMode.New);
            if (Navigated != null)
                Navigated(this, e);
            if (LoadCompleted != null)
                LoadCompleted(this, e);
        }

        /// <summary>The page's markup; nothing is fetched, so there is none.</summary>
        public string SaveToString()
        {
            return string.Empty;
        }

        /// <summary>The page being shown fails to load.</summary>
        internal void Fail()
        {
            if (NavigationFailed != null)
                NavigationFailed(this, new NavigationFailedEventArgs(source));
        }
    }
}
