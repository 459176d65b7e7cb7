// Does the phone's part for the taxifare page and no more: navigates to it, taps the start picker,
// picks a start and a destination by name and presses the calculate button.
// Usage: dotnet run --project example -- PIVOT START DESTINATION   (for example: 3 機場 大澳)
using System;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using hktaxihub;

var frame = new PhoneApplicationFrame();
// The tests show that the page query's number becomes the pivot item that is shown.
frame.Navigate(new Uri("/taxifare.xaml?page=" + args[0], UriKind.Relative));
// This frame sets Content before Navigate returns, so the page can be read at once.
var page = (PhoneApplicationPage)frame.Content;
var farePivot = (Pivot)page.FindName("farePivot");
var startPicker = (ListPicker)page.FindName("startPicker");
var destPicker = (ListPicker)page.FindName("destPicker");
Console.WriteLine("pivot item shown: " + farePivot.SelectedIndex);

// The tests expect the tap to bring the fare item (index 3) forward.
startPicker.RaiseTap();
Console.WriteLine("after tapping the start picker: " + farePivot.SelectedIndex);

// Picking a start replaces the destination list, so the destination is listed and picked only
// after this.
Pick(startPicker, args[1]);
Console.WriteLine("destinations from " + args[1] + ": " + string.Join("、", Places(destPicker)));

Pick(destPicker, args[2]);
((Button)page.FindName("calcfareBtn")).RaiseClick();
Console.WriteLine("fare: " + ((TextBlock)page.FindName("fareResultTxt")).Text);

// Some of the page's place names begin with an invisible U+FEFF; a user picks them by what is shown.
static string[] Places(ListPicker picker) =>
    picker.ItemsSource.Cast<taxifare.structmap>().Select(place => place.s.TrimStart('\uFEFF')).ToArray();

static void Pick(ListPicker picker, string name)
{
    var index = Array.IndexOf(Places(picker), name);
    if (index < 0)
        throw new ArgumentException(name + " is not in the list");
    // Places keeps one name per item in order, so the index points at the matching item.
    picker.SelectedItem = picker.ItemsSource.Cast<object>().ElementAt(index);
}
