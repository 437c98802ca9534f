namespace PersonalNefroCalc.Utils
{
  /// <summary>
  /// Platform-specific device information
  /// </summary>
  public interface IDeviceInfo
  {
    /// <summary>
    /// Device pixel width.
    /// </summary>
    int Width { get; }
    /// <summary>
    ///  Deviced pixel height;
    /// </summary>
    int Height { get; }

    /// <summary>
    /// Device DPI (pixels per inch). Can be zero, when DPI info is unavailable.
    /// </summary>
    double Dpi { get; }
  }
}
