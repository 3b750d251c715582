/*
 * Starts the Heyzap and Unity Ads services and resets the time scale and the global sound, music
 * and secret flags when its scene starts.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class MainScript : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZVideoAd.fetch();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Time.timeScale=1.0f;
		Sound.sound=true;
		Music.music=true;
		SecretButton.check=false;
	}
	
}
