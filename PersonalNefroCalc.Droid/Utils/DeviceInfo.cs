/*
 * Supplies screen size and density to shared code through IDeviceInfo. Init must run with the
 * window manager before the properties are read, because it fills the static metrics that they
 * return. The real metrics and real size are stored too, but only the regular metrics back the
 * properties.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using PersonalNefroCalc.Utils;
using Forms = Xamarin.Forms;
using Android.Graphics;

[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.Utils.DeviceInfo))]
namespace PersonalNefroCalc.Droid.Utils
{
    class DeviceInfo : IDeviceInfo
    {
        private static readonly DisplayMetrics _metrics = new DisplayMetrics();
        private static readonly DisplayMetrics _realMetrics = new DisplayMetrics();
        private static Point _realSize;

        public static void Init(IWindowManager wm)
        {
            wm.DefaultDisplay.GetMetrics(_metrics);
            wm.DefaultDisplay.GetRealMetrics(_realMetrics);
            _realSize = new Point();
            wm.DefaultDisplay.GetRealSize(_realSize);
        }
        /// <summary>
        /// Density is Android's scale factor, which is 1.0 at 160 dpi and 2.0 at 320 dpi, not a
        /// dots-per-inch count.
        /// </summary>
        public double Dpi { get { return _metrics.Density; } }
        public int Height { get { return _metrics.HeightPixels; } }
        public int Width { get { return _metrics.WidthPixels; } }
    }
}
