/*
 * Gives shared code file access, resolving every relative path under the Personal special folder
 * through _GetPath. SaveFile creates a missing parent directory first, and DeleteDirectory removes
 * contents recursively. DatabasePath points to database.db3 in the same folder. The two download
 * methods use ModernHttpClient's native handler: DownloadBytes blocks until the bytes arrive,
 * while DownloadStringAsync returns a task that does nothing until it is started.
 */
using System;
using System.IO;
using PersonalNefroCalc.Utils;
using ModernHttpClient;
using System.Net.Http;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency (typeof (PersonalNefroCalc.Droid.Utils.FileService))]
namespace PersonalNefroCalc.Droid.Utils
{
	public class FileService : IFileService
	{
		public bool FileExists(string path)
		{
			return File.Exists(_GetPath(path));
		}
		public byte[] LoadFile(string path)
		{
		    return File.ReadAllBytes(_GetPath(path));
		}
		public void SaveFile(string path, byte[] contents)
		{
            var p = _GetPath(path);
            var dir = Path.GetDirectoryName(p);
            if(!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
			File.WriteAllBytes(p, contents);
		}
        private static string _GetPath(string path)
        {
            // A relative path such as "news/a.json" becomes that path inside the Personal folder.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(folder, path);
        }
        public void DeleteDirectory(string path)
        {
            // The true argument deletes all files and subfolders as well.
            Directory.Delete(_GetPath(path), true);
        }
        public void DeleteFile(string path)
        {
            File.Delete(_GetPath(path));
        }
        public string DatabasePath
        {
            get
            {
                var sqliteFilename = "database.db3";
                string documentsPath = Environment.GetFolderPath (Environment.SpecialFolder.Personal); // Documents folder
            return Path.Combine(documentsPath, sqliteFilename);
            }
        }
        public byte[] DownloadBytes(string url)
        {
            using HttpClient c = new HttpClient(new NativeMessageHandler());
            var result = c.GetByteArrayAsync(url);
            // Wait blocks the calling thread until the download ends; a failed download surfaces
            // as an AggregateException.
            result.Wait();
            if(result.Exception != null)
            {
                throw result.Exception;
            }
            return result.Result;
        }
        /// <summary>
        /// Comes back unstarted; the caller runs it.
        /// </summary>
        public Task<string> DownloadStringAsync(string url)
        {
            // When run, the task blocks its own thread on GetStringAsync's result and disposes the
            // client once the string is read.
            return new Task<string>(() =>
            {
                using HttpClient c = new HttpClient(new NativeMessageHandler());
                return c.GetStringAsync(url).Result;
            });
        }
    }
}
