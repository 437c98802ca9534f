// Starts the app the way the Android launcher does (the MainLauncher activity, SplashScreen, which
// starts MainActivity) on the stand-in device, then prints which page is on screen.
using System;
using System.Linq;
using Xamarin.Forms;

class Program
{
	static void Main()
	{
		Android.App.Host.Launch(typeof(PersonalNefroCalc.Droid.MainActivity).Assembly);
		var master = (MasterDetailPage) Application.Current.MainPage;
		var page = ((NavigationPage) master.Detail).CurrentPage;
		Console.WriteLine("On screen: " + page.GetType().Name + " (" + page.Title + ")");
	}
}
