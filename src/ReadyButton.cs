/*
 * On click, shows the loading sprite and hides the briefing, asks AdsManager for an interstitial,
 * loads scene 1 and stops the sound object's audio.
 */
using UnityEngine;

public class ReadyButton : MonoBehaviour {
	
	public dfTextureSprite loading,briefing;
	public GameObject sound;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		loading.IsVisible=true;
		briefing.IsVisible=false;
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel(1);
		sound.audio.Stop();
	}
}
