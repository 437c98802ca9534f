/*
 * Holds a list of news items for a view. SetNews replaces the whole list and raises NewsChanged,
 * while AddNewsItem appends one item without raising any event. Outside code reports a click on an
 * item through RaiseNewsClicked, which passes the item to NewsClicked handlers.
 */
using System;
using System.Collections.Generic;
using PersonalNefroCalc.Data;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
	public class NewsControl : View
	{
		public List<NewsItem> NewsItems { get; private set; }

		public event EventHandler NewsChanged;
		public event EventHandler<NewsEventArgs> NewsClicked;

		public NewsControl ()
		{
			NewsItems = new List<NewsItem>();
		}

		public void AddNewsItem(string title, string content)
		{
			NewsItems.Add(new NewsItem {Title = title, Description = content});
		}

		public void SetNews (IEnumerable<NewsItem> newsItems)
		{
			// The list is cleared before the new items are added, so earlier items never survive a
			// SetNews call.
			NewsItems.Clear();
			NewsItems.AddRange(newsItems);
			if (NewsChanged != null) NewsChanged(this, EventArgs.Empty);
		}

		public void RaiseNewsClicked(NewsItem item)
		{
			if (NewsClicked != null) NewsClicked(this, new NewsEventArgs(item));
		}

		public class NewsEventArgs : EventArgs
		{
			public NewsEventArgs(NewsItem item)
			{
				Item = item;
			}

			public NewsItem Item { get; private set; }
		}
		
	}
}
