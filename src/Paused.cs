/*
 * Handles every pause-menu button in one OnClick, choosing the action by the clicked control's
 * name. ispaused blocks firing in FireRay. The time scale is 0 while paused and goes back to 1 on
 * Resume and Restart. Both Pause and Resume toggle the main camera's AudioSource. Menu and Quit
 * leave the level or the application.
 */
using UnityEngine;
using Advertisements = UnityEngine.Advertisements;

public class Paused : MonoBehaviour {
	public dfTextureSprite pause,target,text;
	public dfButton paused;
	public static bool ispaused=false;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		Debug.Log(control.name);
		if(control.name=="Pause")
		{
			ispaused=true;
			target.IsVisible=false;
			Time.timeScale=0.0000f;
			control.IsVisible=false;
			pause.IsVisible=true;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled=false;
			// An ad is shown only if the ad service reports one ready; otherwise the game simply
			// pauses.
			if (Advertisements.Advertisement.IsReady())
			{
				Advertisements.Advertisement.Show();
			}
		}
		if(control.name=="Resume")
		{
			ispaused=false;
			target.IsVisible=true;
			paused.IsVisible=true;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled=true;
			Time.timeScale=1.0f;
			pause.IsVisible=false;
		}
		if(control.name=="Restart")
		{
			pause.IsVisible=false;
			ispaused=false;
			Time.timeScale=1.0f;
			// The time scale is restored before reloading so that the new scene does not start
			// frozen.
			Application.LoadLevel(Application.loadedLevel);
			text.IsVisible=false;
		}
		if(control.name=="Menu")
		{
			pause.IsVisible=false;
			ispaused=false;
			Application.LoadLevel(0);
			pause.IsVisible=false;
		}
		
		if(control.name=="Next")
		{
			text.IsVisible=true;
		}
		if(control.name=="Quit")
		{
			Application.Quit();
		}
	}
}
