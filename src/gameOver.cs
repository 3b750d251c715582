/*
 * Handles end-screen button clicks by the clicked control's name: reload the current scene, load
 * scene 0, or quit.
 */
using UnityEngine;

public class gameOver : MonoBehaviour {


	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="Restart")
		{
			Application.LoadLevel (Application.loadedLevel);
		}
		if(control.name=="Menu")
		{
			Application.LoadLevel (0);
		}
		if(control.name=="Exit")
		Application.Quit();
	}
	
	
}
