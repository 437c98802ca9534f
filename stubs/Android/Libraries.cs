// Stand-ins for two libraries that the Android head uses and no registry serves: the swipe view
// (UK.CO.Jasonfry.Android.Tools.UI) that NewsControlRenderer pages its news with, and
// ModernHttpClient's NativeMessageHandler (a plain HttpClientHandler).
using Android.Content;
using Android.Views;
using Android.Widget;

namespace UK.CO.Jasonfry.Android.Tools.UI
{
	/// <summary>
	/// Pages side by side; the pages it is given live in its first child.
	/// </summary>
	public class SwipeView : ViewGroup
	{
		readonly LinearLayout _pages;

		public SwipeView(Context context) : base(context)
		{
			_pages = new LinearLayout(context) { Orientation = Orientation.Horizontal };
			base.AddView(_pages);
		}

		public PageControl PageControl { get; set; }

		public override void AddView(View child)
		{
			_pages.AddView(child);
		}
	}

	public class PageControl : LinearLayout
	{
		public PageControl(Context context) : base(context)
		{
		}
	}
}

namespace ModernHttpClient
{
	public class NativeMessageHandler : System.Net.Http.HttpClientHandler
	{
	}
}
