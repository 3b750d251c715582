/*
 * Chooses one of two skyboxes at random when the scene starts, then plays or stops the camera's
 * music according to Music.music.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {
	public GameObject camera;
	public Material skybox1,skybox2;
	int rand;
	void Start () {
		rand=Random.Range(1,3);
		if(rand == 1)
		{
			RenderSettings.skybox = skybox1;
		}
		if(rand == 2)
		{
			RenderSettings.skybox = skybox2;
		}
		if(rand== 3)
		{
			RenderSettings.skybox = skybox2;
		}
		if(Music.music)
		{
			camera.audio.Play();
		}
		else
		{
			camera.audio.Stop();
		}		
	}
	void Update () {
	
	}
}
