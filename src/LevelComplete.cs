/*
 * Shows the level-complete screen when the player enters this trigger. Start turns off the
 * trigger's BoxCollider, so entry counts only after it is re-enabled. From then on, Update
 * schedules an ad and a single GameOver, which moves the camera to pointle.
 */
using UnityEngine;
using Advertisements = UnityEngine.Advertisements;
public class LevelComplete : MonoBehaviour {
	public dfTextureSprite lvl_complete;
	public dfTextureSprite target;
	public dfPanel topleft;
	public dfPanel topTight;
	public dfPanel move;
	public dfButton fire;
	public GameObject camera;
	public GameObject pointle;
	public GameObject partcle;
	public GameObject point;
	bool over;
	bool once;
	/// <summary>
	/// Static so that PlayerHit can show and hide the same loading panel; it is found by name, so
	/// "Loading" must be active when Start runs.
	/// </summary>
	public static GameObject LoadingPanel;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag=="player"){
			lvl_complete.IsVisible=true;
			target.IsVisible=false;
			over=true;
			fire.IsVisible=false;
			topleft.IsVisible=false;
			topTight.IsVisible=false;
			move.IsVisible=false;
		}
	}
	void Start () {
		LoadingPanel = GameObject.Find("Loading" );
        LoadingPanel.gameObject.SetActive(false);
		once=true;
		over=false;
		GetComponent<BoxCollider>().enabled=false;
		Instantiate(partcle,point.transform.position,point.transform.rotation);
	}
	void Update () {
		if(over)
		{
			// This is invoked again on every frame while over is true; Once2 in UnityAd limits it
			// to one ad.
			Invoke("UnityAd",.3f);
			if(once)
			{
				LoadingPanel.gameObject.SetActive(true);
				Invoke("GameOver",1f);
				once=false;
			}
		}
	}

    public bool Once2 = true;
    void UnityAd()
    {
        if (Advertisements.Advertisement.IsReady() && Once2)
        {
        	Advertisements.Advertisement.Show();
            Once2 = false;
        }
    }
	void GameOver()
	{
		LoadingPanel.gameObject.SetActive(false);
		camera.transform.position=pointle.transform.position;
	}
}
