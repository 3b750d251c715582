using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		// Load the ad at start so one can be ready before back is pressed.
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(gameObject.name)){
			// if there is no back ad, then handle the back press action (e.g: exit app or go to previous scene) 
				exit();
		}
	}

	void exit(){

		Application.Quit ();
	
	}

}
