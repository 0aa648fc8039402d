// Stand-in for the ad service (not rebuilt): no ad is shown, each call prints what was asked.
// Instance is the manager that the scene holds.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL }

public class OBMENOAdsManager : MonoBehaviour
{
	public static OBMENOAdsManager Instance;
	void Awake() { Instance = this; }
	public void ShowPopupAd(GameState state) => Debug.Log("Ads: popup ad for " + state);
	public void ShowAd(GameState state) => Debug.Log("Ads: ad for " + state);
	public void Share() => Debug.Log("Ads: share");
}

public class MTSAdsManager : MonoBehaviour
{
	public static MTSAdsManager Instance;
	void Awake() { Instance = this; }
	public void ShowPopupAd(GameState state) => Debug.Log("Ads: popup ad for " + state);
	public void ShowAd(GameState state) => Debug.Log("Ads: ad for " + state);
}
