/*
 * Builds the app's shell: a master-detail page whose drawer is the menu and whose detail is a
 * navigation stack headed by the main page. Menu and page callbacks are wired to open or close the
 * drawer and to call Navigate, which builds a page from its type and pushes it, and NavigateBack,
 * which pops and re-initialises the page beneath. A shared _isNavigating flag drops navigation
 * requests made while another is still awaiting. Stack shape and back-button behaviour differ by
 * platform.
 */
using System;
using PersonalNefroCalc.Controls;
using PersonalNefroCalc.Pages;
using Xamarin.Forms;

namespace PersonalNefroCalc
{
	public class App : Application
	{
		public static Globals Globals { get; private set; }

		public App()
		{
			mainPage = new MainPage ();

			var menuPage = new MenuPage();
			var masterPage = new ContentPage ();


			// On Android the stack root is an empty ContentPage and mainPage is pushed onto it
			// further down, so mainPage is never the root there; on other platforms mainPage is
			// the root.
			if (Device.OS == TargetPlatform.Android) {
				navPage = new MyNavPage (masterPage);
			} else {
				navPage = new MyNavPage(mainPage);
			}

			page = new MyMasterDetailPage
			{
				BackgroundColor = Color.White,
				Detail = navPage,
				Master = menuPage,
				Title="MasterDetailPage",
				DrawerWidth = Convert.ToInt32(menuPage.WidthRequest),
			};



			menuPage.PageRequested = title =>
			{
				page.IsPresented = false;
			};
			menuPage.CancelRequested = () =>
			{
				page.IsPresented = false;
			};

			mainPage.MenuRequested = () => { page.IsPresented = true;};
			if (mainPage is MainPage)
			{
				((MainPage) mainPage).NavigateRequested = Navigate;
			}

			menuPage.NavigateRequested = (type) =>
			{
				page.IsPresented = false;
				Navigate(type);
			};

			// Tells the visible page each time the drawer opens or closes.
			page.IsPresentedChanged += (s, e) =>
			{
				(navPage.CurrentPage as BasePage).OnMenuVisibleChanged(page.IsPresented);			
			};

			// On WinPhone an open drawer ignores Back, and otherwise the stack pops to its root;
			// elsewhere Back first closes an open drawer, does nothing on MainPage, and otherwise
			// goes back one step.
			Globals.Back += (s,e) =>
			{
				if (Device.OS == TargetPlatform.WinPhone)
				{
					if (page != null && page.IsPresented)
					{
						return;
					}

					navPage.PopToRootAsync();
				}
				else
				{
					if (page != null && page.IsPresented)
					{
						page.IsPresented = false;
						return;
					}
					if (navPage.CurrentPage is MainPage)
					{
						return;
					}

					NavigateBack();
				}

			};

			// mainPage is initialised before it is pushed on Android and before its tutorial
			// starts.
			mainPage.Init();

			if (Device.OS == TargetPlatform.Android)
			{
				masterPage.Navigation.PushAsync(mainPage);
			}


			mainPage.StartTutorial();

			MainPage = page;
		}

		/// <summary>
		/// Set for the whole of Navigate and NavigateBack, so a second request arriving during an
		/// await returns at once.
		/// </summary>
		private bool _isNavigating = false;

		private async void Navigate(Type type)
		{
			if (_isNavigating) return;
			_isNavigating = true;
			try
			{
				// Asking for the page type already shown does nothing; finally still clears the
				// flag.
				if (navPage.CurrentPage.GetType() == type) return;


				// Popping any non-main page first keeps the Android stack at most three deep: the
				// empty root, mainPage and one screen.
				if (Device.OS == TargetPlatform.Android)
				{
					if (!(navPage.CurrentPage is MainPage))
					{
						await mainPage.Navigation.PopAsync();
					}

					var page = navPage.CurrentPage as BasePage;
					page.CleanAsync();
				}
				// The type must derive from BasePage and have a public parameterless constructor;
				// otherwise the exception is swallowed below and nothing is shown.
				var screen = (BasePage) Activator.CreateInstance(type);
				NavigationPage.SetHasNavigationBar(screen,false);
				screen.Init();
				screen.StartTutorial();
				await mainPage.Navigation.PushAsync(screen);
				Globals.StatLog.Navigate(screen.GetType().Name);

				screen.MenuRequested = onMenuRequested;
				screen.BackRequested = NavigateBack;
			}
			catch (Exception)
			{
			}
			finally
			{
				_isNavigating = false;
			}
		}

		private BasePage mainPage;
		private MyMasterDetailPage page;
		private MyNavPage navPage;

		/// <summary>
		/// Cleans the current page, pops to the root on iOS or one level elsewhere, then
		/// re-initialises and logs whichever page is now on top.
		/// </summary>
		public async void NavigateBack()
		{
			if (_isNavigating) return;
			_isNavigating = true;
			var page1 = navPage.CurrentPage as BasePage;
			page1.CleanAsync();

			if (Device.OS == TargetPlatform.iOS)
			{
				await mainPage.Navigation.PopToRootAsync();
			}
			else
			{
				await mainPage.Navigation.PopAsync();
			}

			page1 = navPage.CurrentPage as BasePage;
			page1.Init();
			page1.StartTutorial();
			Globals.StatLog.Navigate(page1.GetType().Name);

			_isNavigating = false;

		}


		/// <summary>
		/// Runs before the instance constructor, so Globals exists when the constructor subscribes
		/// to Globals.Back.
		/// </summary>
		static App ()
		{
			Globals = new Globals ();
			TutorialControl = new TutorialOverlay();
		}


		private void onMenuRequested()
		{
			page.IsPresented = true;
		}


		public static TutorialOverlay TutorialControl { get; private set; }


	}

	public class MyNavPage : NavigationPage
	{
		public MyNavPage(Page page) : base(page)
		{
			BarBackgroundColor = Color.White;
			BarTextColor = Color.Black;
			Title = "MyNavPage";
		}
	}
}
