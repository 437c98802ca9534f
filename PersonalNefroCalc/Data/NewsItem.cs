/*
 * Row type of the NewsItem SQLite table with an auto-increment key. NewsId is excluded from the
 * mapping and is never set.
 */
using System;
using SQLite.Net.Attributes;

namespace PersonalNefroCalc.Data
{
    [Table("NewsItem")]
    public class NewsItem
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public string Title { get; set; }
        public String Description { get; set; }
        public string Link { get; set; }
        public DateTime PublishData { get; set; }
        [Ignore]
        public int NewsId { get; }
    }
}
