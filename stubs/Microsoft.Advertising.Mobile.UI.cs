// Stand-in for the phone's ad control: the ad service is not rebuilt; a plain element that shows nothing.
using System.Windows;

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : FrameworkElement
    {
    }
}
