/*
 * Each click toggles the camera's music: odd click counts stop it and show text[1], even counts
 * play it and show text[0], and the static music flag tracks the state.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public dfTextureSprite texture;
	public Texture2D[] text;
	public static bool music;
	public GameObject camera;
	int count=0;
	void start()
	{
		music=true;
	}
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		count++;
		
		if(count % 2 != 0)
		{
			music=false;
			camera.audio.Stop();
			texture.Texture=text[1];	
		}
		if(count % 2 == 0)
		{
			camera.audio.Play();
			texture.Texture=text[0];
			music=true;
		}
	}
}
