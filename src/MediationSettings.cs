/// <summary>
/// The ad unit ids the menu asks the ad plug-in for.
/// </summary>
public class MediationSettings
{
    public static string rewardedAdUnitId = "rewarded_video";
    public static string interOnSelectionAdUnitId = "interstitial_on_selection";
}
