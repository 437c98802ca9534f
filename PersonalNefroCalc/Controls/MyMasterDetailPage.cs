/*
 * MasterDetailPage with a bindable DrawerWidth (default 0, one-way) and an optional callback that
 * runs each time the page appears, after the base appearing logic.
 */
using System;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class MyMasterDetailPage : MasterDetailPage
	{
		public static readonly BindableProperty DrawerWidthProperty = BindableProperty.Create<MyMasterDetailPage, int>(p => p.DrawerWidth, 0, BindingMode.OneWay);

		public int DrawerWidth
		{
			get { return (int)GetValue(DrawerWidthProperty); }
			set { SetValue(DrawerWidthProperty, value); }
		}

		public Action OnAppearAction;
		protected override void OnAppearing()
		{
			base.OnAppearing();

			if (OnAppearAction != null) OnAppearAction();
		}
	}
}
