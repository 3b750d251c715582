/*
 * Each click toggles the static sound flag, which FireRay and PlayerHit read before playing clips.
 * Odd click counts mute and show text[1]; even counts unmute and show text[0].
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	public dfTextureSprite texture;
	public Texture2D[] text;
	int count=0;
	public static bool sound;
	void start()
	{
		sound=true;
	}
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		count++;
		
		if(count % 2 != 0)
		{
			sound=false;
			texture.Texture=text[1];	
		}
		if(count % 2 == 0)
		{
			sound=true;
			texture.Texture=text[0];
		}
	}
}
