/*
 * Moves the scene from its intro view into play when the start control is clicked. The camera's
 * animation stops, the camera snaps to the pos marker and follows MFPS, the gameplay panels and
 * target sprite appear, and the player and map camera become active.
 */
using UnityEngine;

public class Startlevel : MonoBehaviour {
	public GameObject camera;
	public GameObject pos;
	public GameObject MFPS;
	public GameObject map_cam;
	public GameObject player;
	public dfPanel left;
	public dfPanel right;
	public dfPanel move;
	public dfPanel look;
	public dfButton fire;
	public dfTextureSprite start;
	public dfTextureSprite target;
	/// <summary>
	/// Static, so every Startlevel instance shares it, and Start resets it to false.
	/// </summary>
	public static bool active;
	// Use this for initialization
	void Start () {
		active = false;
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		control.IsVisible = false;
		camera.animation.Stop();
		camera.transform.position = pos.transform.position;
		camera.transform.rotation = pos.transform.rotation;
		left.IsVisible = true;
		right.IsVisible = true;
		// Parenting after copying the pose keeps the world position and rotation taken from pos.
		camera.transform.parent = MFPS.transform;
		move.IsVisible = true;
		look.IsVisible = true;
		fire.IsVisible = true;
		start.IsVisible = false;
		target.IsVisible = true;
		map_cam.SetActive(true);
		player.SetActive(true);
		// Needs an Animator on the player, which gets the bool parameter named active.
		player.GetComponent<Animator>().SetBool("active",true);
	}
}
