using System;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using hktaxihub;
using Xunit;

public class TaxifareTests
{
    /// <summary>
    /// The frame creates the class named by the XAML's x:Class and hands it the query pairs, so
    /// page=N reaches the page's navigation handler.
    /// </summary>
    static PhoneApplicationPage Navigate(string uri)
    {
        var frame = new PhoneApplicationFrame();
        frame.Navigate(new Uri(uri, UriKind.Relative));
        return (PhoneApplicationPage)frame.Content;
    }

    /// <summary>
    /// Unlike the example program's helper, this one does not trim a leading U+FEFF, so expected
    /// names must match the stored strings exactly.
    /// </summary>
    static string[] Places(ListPicker picker) =>
        picker.ItemsSource.Cast<taxifare.structmap>().Select(place => place.s).ToArray();

    /// <summary>
    /// First throws InvalidOperationException when no entry's s equals name.
    /// </summary>
    static void Pick(ListPicker picker, string name) =>
        picker.SelectedItem = picker.ItemsSource.Cast<taxifare.structmap>().First(place => place.s == name);

    [Fact]
    public void NavigationOpensThePivotItemThatItAsksFor()
    {
        var page = Navigate("/taxifare.xaml?page=1");

        Assert.Equal(1, ((Pivot)page.FindName("farePivot")).SelectedIndex);
    }

    [Fact]
    public void TappingTheStartPickerBringsTheFareItemForward()
    {
        var page = Navigate("/taxifare.xaml?page=0");

        ((ListPicker)page.FindName("startPicker")).RaiseTap();

        Assert.Equal(3, ((Pivot)page.FindName("farePivot")).SelectedIndex);
    }

    [Fact]
    public void LooksUpTheFareFromThePickedStartToThePickedDestination()
    {
        // Built with new instead of through a frame, so no navigation takes place and the page
        // gets no query string.
        var page = new taxifare();
        var startPicker = (ListPicker)page.FindName("startPicker");
        var destPicker = (ListPicker)page.FindName("destPicker");
        var calcfareBtn = (Button)page.FindName("calcfareBtn");
        var fareResultTxt = (TextBlock)page.FindName("fareResultTxt");

        Assert.Equal(35, Places(startPicker).Length);
        // Setting a ListPicker's ItemsSource selects its first entry, so this is the first start
        // place.
        Assert.Equal("金鐘站", ((taxifare.structmap)startPicker.SelectedItem).s);
        Assert.Contains("銅鑼灣購物區", Places(destPicker));

        Pick(startPicker, "機場");
        Assert.Contains("東涌港鐵站", Places(destPicker));
        Assert.DoesNotContain("銅鑼灣購物區", Places(destPicker));

        Pick(destPicker, "大澳");
        calcfareBtn.RaiseClick();
        Assert.Equal("$190", fareResultTxt.Text);

        Pick(destPicker, "梅窩");
        // Changing the destination clears the shown fare until the button is pressed again.
        Assert.Equal("", fareResultTxt.Text);
        calcfareBtn.RaiseClick();
        Assert.Equal("$130", fareResultTxt.Text);

        // All start places share one destination table: it must hold the new start's fares.
        Pick(startPicker, "大澳");
        Assert.Equal("", fareResultTxt.Text);
        Pick(destPicker, "梅窩");
        calcfareBtn.RaiseClick();
        Assert.Equal("$150", fareResultTxt.Text);

        Pick(startPicker, "山頂");
        Pick(destPicker, "中港城");
        calcfareBtn.RaiseClick();
        Assert.Equal("$135", fareResultTxt.Text);
    }
}
