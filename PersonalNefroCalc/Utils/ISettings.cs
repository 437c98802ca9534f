namespace PersonalNefroCalc.Utils
{
  /// <summary>
  /// Application settings.
  /// </summary>
  public interface ISettings
  {
    /// <summary>
    /// Store the setting value in the platform-specifc storage.
    /// </summary>
    void Put(string key, string value);

    /// <summary>
    /// Pairs with Put(string, string) under the same key.
    /// </summary>
    string GetString(string key);

    /// <summary>
    /// Store the setting value in the platform-specifc storage.
    /// </summary>
    void Put(string key, System.DateTime value);

    /// <summary>
    /// Pairs with Put(string, DateTime); use the same key for both calls.
    /// </summary>
    System.DateTime GetDateTime(string key);
  }
}
