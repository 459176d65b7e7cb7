// Written by hand: on the phone the XAML compiler generates this part of taxifare from taxifare.xaml.
using System;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace hktaxihub
{
    public partial class taxifare
    {
        internal Pivot farePivot;
        internal ListPicker startPicker;
        internal ListPicker destPicker;
        internal TextBlock fareResultTxt;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new Uri("/hktaxihub;component/taxifare.xaml", UriKind.Relative));
            farePivot = (Pivot)FindName("farePivot");
            startPicker = (ListPicker)FindName("startPicker");
            destPicker = (ListPicker)FindName("destPicker");
            fareResultTxt = (TextBlock)FindName("fareResultTxt");
        }
    }
}
