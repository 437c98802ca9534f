namespace PersonalNefroCalc.Utils
{
  /// <summary>
  /// Platform-specific System Information.
  /// </summary>
  public interface ISystemInfo
  {
    /// <summary>
    /// Gets or sets the locale in the form of 'en-US'. 
    /// Setting has effect only 
    /// when the application is started on the next time.
    /// </summary>
    string CurrentLocale { get; set; }

    /// <summary>
    /// Gets a value indicating whether the internet is connected.
    /// </summary>
    /// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
    bool IsInternetConnected { get; }
  }
}
