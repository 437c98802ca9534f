using System.IO;
using Xamarin.Forms;

namespace PersonalNefroCalc.Utils
{
  /// <summary>
  /// Platform-specific File operations.
  /// </summary>
  internal class FileService
  {
    /// <summary>
    /// Platform-specific file service object.
    /// </summary>
    private static IFileService _nativeFileService;

    #region Constructors

    /// <summary>
    /// Runs once before first use of any member, so every platform must register an IFileService
    /// with DependencyService before this class is touched.
    /// </summary>
    static FileService()
    {
      _nativeFileService = DependencyService.Get<IFileService>();
    }

    #endregion

    /// <summary>
    /// Save text file with UTF8 charset.
    /// </summary>
    /// <param name="path">UTF8-encoded path.</param>
    public static void SaveTextFile(string path, string text)
    {
      // Build the byte array using UTF8 encoding
      byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
      // Save file
      SaveFile(path, data);
    }

    public static string LoadTextFile(string path)
    {
      var buffer = LoadFile(path);
      // Decodes the whole buffer as UTF8, matching SaveTextFile, so text written there round-trips
      // here.
      return System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
    }

    public static void SaveFile(string path, byte[] contents)
    {
      _nativeFileService.SaveFile(path, contents);
    }

    public static byte[] LoadFile(string path)
    {
      return _nativeFileService.LoadFile(path);
    }

    public static bool FileExists(string path)
    {
      return _nativeFileService.FileExists(path);
    }

    public static void DeleteFile(string path)
    {
      _nativeFileService.DeleteFile(path);
    }

    public static void DeleteDirectory(string path)
    {
      _nativeFileService.DeleteDirectory(path);
    }

    public static string DatabasePath
    {
      get { return _nativeFileService.DatabasePath; }
    }

    /// <summary>
    /// Download the file and return it's content.
    /// </summary>
    public static byte[] DownloadBytes(string url)
    {
      return _nativeFileService.DownloadBytes(url);
    }

    public static string DownloadString(string url)
    {
      // Blocks the calling thread until the download finishes; avoid calling from the UI thread.
      var result = _nativeFileService.DownloadStringAsync(url);
      // RunSynchronously throws if the returned task was already started, so the platform method
      // must hand back an unstarted task.
      result.RunSynchronously();
      return result.Result;
    }

  }
}
