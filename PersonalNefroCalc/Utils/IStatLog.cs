/*
 * Declares statistics calls for user events such as tutorial progress, navigation, calculations,
 * news, language changes and rating prompt choices.
 */
namespace PersonalNefroCalc.Utils
{
  /// <summary>
  /// Statistic logger interface.
  /// </summary>
  public interface IStatLog
  {
    void TutorialFinished();
    void TutorialRestarted();
    void Navigate(string page);
    void Calculate(string formulaName);
    void NewsOpened(string id);
    void NewsFollowed(string id);
    void NavigateToWebsite();
    void LanguageChanged(string lang);
    void RateFollowed();
    void RateDelayed();
    void RateCancelled();
  }
}
