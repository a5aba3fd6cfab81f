// Stand-in for the PromiseAdsManager ads service (an ad service is not rebuilt): it shows nothing
// and prints one line saying what would be shown.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
	public static PromiseAdsManager Instance = new PromiseAdsManager();

	public void ShowAd(GameState state) { MonoBehaviour.print("ad: " + state + " ad would be shown"); }

	public void ShowMoreGamesNew() { MonoBehaviour.print("ad: more games page would be shown"); }
}
