using UnityEngine;

public class spawner : MonoBehaviour {

	public GameObject objecttospwn;
	// Use this for initialization
	void Start () {
		// Spawns one copy at this object's position and rotation, only once, when it starts.
		Instantiate(objecttospwn,transform.position,transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
