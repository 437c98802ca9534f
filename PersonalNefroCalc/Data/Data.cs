/*
 * Keeps the newest five Atom feed entries in a local SQLite table and decides when they need
 * refreshing. DownloadAndSaveNewsAsync parses the feed on a background task, replaces the stored
 * rows with the newest five, and falls back to the saved rows on any exception. Every operation
 * opens and disposes its own connection. The time of the last parsed download is kept in app
 * settings and drives ShouldDownloadNews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using PersonalNefroCalc.Utils;
using SQLite.Net;
using Xamarin.Forms;

namespace PersonalNefroCalc.Data
{
    class Data
    {
        public Data()
        {
            _dbPath = FileService.DatabasePath;

            using (SQLiteConnection conn = GetConnection())
            {
                var tableInfo = conn.GetTableInfo("NewsItem");
                // Creates the table only when no column info comes back, so an existing table and
                // its rows survive.
                if (tableInfo == null || tableInfo.Count == 0)
                {
                    conn.CreateTable<NewsItem>();
                }
            }
        }

        public bool ShouldDownloadNews
        {
            get
            {
                using(SQLiteConnection conn = GetConnection())
                {
                    int count = conn.Table<NewsItem>().Count();
                    if ( count == 0 )
                        return true;
                }
                // Refreshes when the table is empty or when more than 60 minutes have passed since
                // lastDownload. For example, 61 minutes gives true and exactly 60 gives false.
                DateTime lastTime = App.Globals.AppSettings.GetDateTime("lastDownload");
                TimeSpan dif = DateTime.Now - lastTime;
                if (dif.TotalMinutes > 60)
                    return true;
                return false;
            }
        }

        public SQLiteConnection GetConnection()
        {
            return new SQLiteConnection(DependencyService.Get<SQLite.Net.Interop.ISQLitePlatform>(), _dbPath);
        }

        public IEnumerable<NewsItem> GetSavedNews()
        {
            IEnumerable<NewsItem> savedNews;
            using (SQLiteConnection conn = GetConnection())
            {
                // Sorts newest first, breaks ties by title, and keeps at most five.
                savedNews = conn.Table<NewsItem>().OrderByDescending(x => x.PublishData).ThenBy(x => x.Title).Take(5).ToArray();
            }
            return savedNews;
        }

        public async Task<IEnumerable<NewsItem>> DownloadAndSaveNewsAsync()
        {
            try
            {
                IEnumerable<NewsItem> news = await DownloadNewsAsync();
                NewsItem[] items = news.OrderByDescending(x => x.PublishData).ThenBy(x => x.Title).Take(5).ToArray();
                using (SQLiteConnection conn = GetConnection())
                {
                    // Deletes before inserting so that the table holds only the latest set of
                    // items.
                    conn.DeleteAll<NewsItem>();
                    conn.InsertAll(items);
                }
                return items;
            }
            catch (Exception)
            {
                // Any failure, such as a network or parse error, returns the stored items instead.
                return GetSavedNews();
            }
        }

        public Task<IEnumerable<NewsItem>> DownloadNewsAsync()
        {
            return Task.Factory.StartNew(DownloadNews);
        }

        public IEnumerable<NewsItem> DownloadNews()
        {
            string str = null;
            // On Windows the feed is fetched as a string; elsewhere it is fetched as bytes and
            // decoded as UTF-8. A null result gives an empty list.
            if (Device.OS == TargetPlatform.Windows)
            {
                str = FileService.DownloadString("http://news.example/feed");
                if (str == null)
                    return new NewsItem[0];
            }
            else
            {
                byte[] data = FileService.DownloadBytes("http://news.example/feed");
                if (data == null)
                    return new NewsItem[0];
                str = Encoding.UTF8.GetString(data, 0, data.Length);
            }

            XDocument doc = XDocument.Parse(str);
            // Records the time once the XML has parsed, before the entries are read.
            App.Globals.AppSettings.Put("lastDownload", DateTime.Now);

            XNamespace ns = "http://www.w3.org/2005/Atom";
            // Matches entries in the Atom namespace. An entry lacking a title, link href or
            // published element throws here.
            return (from x in doc.Descendants(ns + "entry")
                    select new NewsItem
                           {
                               Title = x.Element(ns + "title").Value,
                               Link = x.Element(ns + "link").Attribute("href").Value,
                               PublishData = Convert.ToDateTime(x.Element(ns + "published").Value)
                           }).ToArray();
        }

        private string _dbPath;
    }
}
