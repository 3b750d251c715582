/*
 * Every frame, a Fire1 press casts a ray forward from the camera and briefly places a bullet-hole
 * object at the hit point. Frames without a press only log a message.
 */
using UnityEngine;

public class newfiringscript : MonoBehaviour {

	public GameObject camera;
	public GameObject bulletHole;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Fire1"))
		{
			// The direction is a unit vector, so the debug line is one unit long and shows for a
			// single frame.
			Debug.DrawRay(camera.transform.position,
			              camera.transform.forward,Color.red);
			RaycastHit hitInfo;
			if(Physics.Raycast(camera.transform.position,
			                   camera.transform.forward,out hitInfo))
			{
				Debug.Log(hitInfo.transform.name);
				GameObject hole;
				// FromToRotation turns the prefab's up axis onto the surface normal, so the hole
				// lies against the hit face until it is destroyed 0.3 seconds later.
				hole = (GameObject)Instantiate(bulletHole,
				                               hitInfo.point,
				                               Quaternion.FromToRotation(Vector3.up,hitInfo.normal));
				Destroy(hole,.3f);
			}
			else
				Debug.Log("null");

		}
		else Debug.Log("not firing");
	}
}
