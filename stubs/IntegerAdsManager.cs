// Stand-in for the ad, more-games and Facebook sharing services (IntegerAdsManager) and the game
// services (GSConfig). Nothing is shown or sent: each call writes to the log what it would do.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class IntegerAdsManager
{
	public static IntegerAdsManager Instance { get; } = new IntegerAdsManager();

	public void ShowAd(GameState state)
	{
		if (PlayerPrefs.GetInt("RemoveAds") == 0) Debug.Log("Ad shown: " + state);
	}

	public void ShowPopupAd(GameState state)
	{
		if (PlayerPrefs.GetInt("RemoveAds") == 0) Debug.Log("Popup ad shown: " + state);
	}

	public void RemoveAds() => PlayerPrefs.SetInt("RemoveAds", 1);
	public void ShowMoreGames() => Debug.Log("More games: the store's page would open");
	public void Share() => Debug.Log("Facebook: the share dialog would open");
}

public static class GSConfig
{
	public static void checkAchievments() => Debug.Log("Game services: achievements checked");
}
