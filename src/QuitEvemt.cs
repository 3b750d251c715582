/*
 * Handles the quit panel that FireRay opens on Escape. Yes exits the application, and No undoes
 * the pause by restoring audio, the target and pause button, ispaused and the time scale.
 */
using UnityEngine;

public class QuitEvemt : MonoBehaviour {
	public dfTextureSprite panel, traget;
	public dfButton pause;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="Yes")
		{
			Application.Quit();
		}
		if(control.name=="No")
		{
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled=true;
			traget.IsVisible=true;
			pause.IsVisible=true;
			Paused.ispaused=false;
			Time.timeScale=1.0f;
			panel.IsVisible=false;
		}
	}
}
