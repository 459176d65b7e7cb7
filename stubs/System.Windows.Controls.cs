// Stand-in for the Windows Phone platform (Silverlight's System.Windows.Controls): the elements that the
// taxifare page and its XAML use, with only the members they call. It draws nothing.

namespace System.Windows.Controls
{
    /// <summary>
    /// These carry no added or removed items, unlike Silverlight's.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public event RoutedEventHandler Click;

        /// <summary>What the phone's touch input does when the button is pressed.</summary>
        public void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class ListBox : FrameworkElement
    {
    }
}
