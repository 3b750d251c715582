using UnityEngine;

public class spawnamount : MonoBehaviour {

	public static int counter;
	// Use this for initialization
	void Start () {
		// A static field outlives a scene reload, so each start resets the shared counter to 0.
		counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
}
	}
