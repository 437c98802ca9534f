// Stand-in for SQLite.Net-PCL (not served): the connection that the shared Data class and the
// Android head use, handing the work on to the served sqlite-net-pcl package.
namespace SQLite.Net
{
	public class SQLiteConnection : SQLite.SQLiteConnection
	{
		public SQLiteConnection(Interop.ISQLitePlatform platform, string databasePath) : base(databasePath)
		{
		}

		public new CreateTableResult CreateTable<T>()
		{
			Map(typeof(T));
			return base.CreateTable<T>();
		}

		public new TableQuery<T> Table<T>() where T : new()
		{
			Map(typeof(T));
			return base.Table<T>();
		}

		public new int DeleteAll<T>()
		{
			Map(typeof(T));
			return base.DeleteAll<T>();
		}

		public new int InsertAll(System.Collections.IEnumerable objects)
		{
			foreach (var o in objects)
				Map(o.GetType());
			return base.InsertAll(objects);
		}

		/// <summary>
		/// sqlite-net knows only its own key attributes; a property marked with these ones is
		/// mapped as the implicit key, which sqlite-net takes for the property named Id.
		/// </summary>
		void Map(System.Type type)
		{
			var flags = CreateFlags.None;
			foreach (var p in type.GetProperties())
			{
				if (p.IsDefined(typeof(Attributes.PrimaryKeyAttribute), true))
					flags |= CreateFlags.ImplicitPK;
				if (p.IsDefined(typeof(Attributes.AutoIncrementAttribute), true))
					flags |= CreateFlags.AutoIncPK;
			}
			GetMapping(type, flags);
		}
	}
}

namespace SQLite.Net.Interop
{
	/// <summary>
	/// The platform that SQLite.Net-PCL was given; sqlite-net-pcl brings its own native library.
	/// </summary>
	public interface ISQLitePlatform
	{
	}
}

namespace SQLite.Net.Platform.XamarinAndroid
{
	public class SQLitePlatformAndroid : Interop.ISQLitePlatform
	{
	}
}

namespace SQLite.Net.Attributes
{
	public class TableAttribute : SQLite.TableAttribute
	{
		public TableAttribute(string name) : base(name)
		{
		}
	}

	public class PrimaryKeyAttribute : SQLite.PrimaryKeyAttribute
	{
	}

	public class AutoIncrementAttribute : SQLite.AutoIncrementAttribute
	{
	}

	public class IgnoreAttribute : SQLite.IgnoreAttribute
	{
	}
}
