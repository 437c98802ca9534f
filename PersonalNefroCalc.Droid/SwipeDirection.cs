/*
 * Four swipe directions, numbered 0 to 3 from Left to Bottom.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


namespace PersonalNefroCalc.Droid
{
    enum SwipeDirection
    {
        Left = 0,
        Right = 1,
        Top = 2,
        Bottom = 3
    }
}
