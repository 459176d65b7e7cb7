// Stand-in for the Windows Phone platform and its toolkit (Microsoft.Phone.Controls): the page, the frame that
// navigates to it, the Pivot and the ListPicker, with only the members that the taxifare page and the phone's part call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public NavigationContext NavigationContext { get; private set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationContext context)
        {
            NavigationContext = context;
            OnNavigatedTo(new NavigationEventArgs());
        }
    }

    public class PhoneApplicationFrame
    {
        public object Content { get; private set; }

        /// <summary>Shows the page whose XAML is at the URI's path and hands it the URI's query pairs.</summary>
        public void Navigate(Uri source)
        {
            var parts = source.OriginalString.Split('?', 2);
            var query = new Dictionary<string, string>();
            foreach (var pair in parts.Skip(1).SelectMany(q => q.Split('&', StringSplitOptions.RemoveEmptyEntries)))
            {
                var keyValue = pair.Split('=', 2);
                query[Uri.UnescapeDataString(keyValue[0])] = keyValue.Length > 1 ? Uri.UnescapeDataString(keyValue[1]) : "";
            }
            var assembly = typeof(PhoneApplicationFrame).Assembly;
            var pageClass = (string)Application.LoadXaml(assembly, parts[0].TrimStart('/')).Attribute(Application.Xaml + "Class");
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(pageClass));
            // Content is set before Navigate returns, unlike the phone's frame, which navigates
            // asynchronously.
            Content = page;
            page.NavigatedTo(new NavigationContext(query));
        }
    }

    public class Pivot : FrameworkElement
    {
        public int SelectedIndex { get; set; }
    }

    public class PivotItem : FrameworkElement
    {
    }

    public class ListPicker : FrameworkElement
    {
        IEnumerable itemsSource;
        object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Setting the items selects the first, or nothing when there is none.</summary>
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                SelectedItem = value?.Cast<object>().FirstOrDefault();
            }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (value == selectedItem)
                    return;
                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }
    }
}
