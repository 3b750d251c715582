/*
 * Adds reported increments to count and spawns objecttospwn at this transform when count is
 * exactly three, then resets it to zero.
 */
using UnityEngine;
using System.Collections;

public class spawner1 : MonoBehaviour {
	public GameObject objecttospwn;
	int count;
	int countnew;
	bool tog;
	bool spwn;
	// Use this for initialization
	void Start () {
		FireRay.newWave = false;
		spwn = false;
		count = 0;
		countnew = 0;
		tog = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Equality only: a count of 2 followed by +2 reaches 4, and no spawn happens.
		if (count == 3) {
						Instantiate (objecttospwn, transform.position, transform.rotation);
						count = 0;
				} 
}
	void UpdateKilled(int inc)
	{
		count += inc;	
	}

	void UpdateKilled1(int inc){
		countnew += inc;
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.01f);
	}
}
