/*
 * Platform contract for file storage, the database path and downloads, called through FileService.
 */
using System.Threading.Tasks;

namespace PersonalNefroCalc.Utils
{
  public interface IFileService
  {
    void SaveFile(string path, byte[] contents);
    /// <summary>
    /// FileService.LoadTextFile decodes the returned bytes as UTF-8.
    /// </summary>
    byte[] LoadFile(string path);
    bool FileExists(string path);
    void DeleteFile(string path);
    void DeleteDirectory(string path);

    string DatabasePath { get; }
    byte[] DownloadBytes(string url);
    Task<string> DownloadStringAsync(string url);
  }
}
