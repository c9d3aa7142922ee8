// Stand-in for the ad networks (banner, interstitial and rewarded video). No ad is shown: each request prints
// one line naming the ad. A rewarded video is reported as watched unless noVideo is set, which only a test sets.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();
	/// <summary>When true no video could be loaded, and the rewarded videos answer with the screen's rewardFail().</summary>
	public static bool noVideo = false;

	public void showBanner() { Debug.Log("ad: banner"); }
	public void ShowInterstitail() { Debug.Log("ad: interstitial"); }
	public void showHeyzapUnity() { Debug.Log("ad: heyzap video"); }
	public void showUnityHeyzap() { Debug.Log("ad: unity video"); }
	public void showUnityApplovinHeyzap() { Debug.Log("ad: menu video"); }

	/// <summary>The level's rewarded video.</summary>
	public void showUnityApplovinAdmob()
	{
		Debug.Log("ad: rewarded video");
		if (noVideo) GamePlayDesign.Instance.rewardFail();
		else GamePlayDesign.Instance.reward();
	}
}
