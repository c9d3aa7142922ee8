// Stand-in for the menu's rewarded video network: the video is reported as watched (one more saved life),
// or, when AdsManager.noVideo is set, answered with the menu's rewardFail().
using UnityEngine;

public class rewardedvideo
{
	public static readonly rewardedvideo instance = new rewardedvideo();

	public void rewardedVideoFtn()
	{
		Debug.Log("ad: rewarded video for a life");
		if (AdsManager.noVideo)
		{
			MainMenu.Instance.rewardFail();
			return;
		}
		PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives") + 1);
		MainMenu.Instance.SetLives();
	}
}
