/*
 * Tracks the player's health and runs the game-over sequence. Update refreshes the time and
 * end-message labels, applies Medikit pickups, and checks the health bar each frame. onHit and
 * onFarHit take 0.10 and 0.05 off the bar, flash a blood overlay and play sounds when Sound.sound
 * is true. At zero health, unless SecretButton.check is set, a single ad and GameOver follow
 * through delayed Invoke calls. GameOver then turns this object off.
 */
using UnityEngine;
using System.Collections;
using Heyzap;

public class PlayerHit : MonoBehaviour {

	public dfProgressBar healthbar;
	public dfTextureSprite blood,levelcompl,target;
	public dfTextureSprite bloodEnd,gameOver;
	GameObject enemy;
	GameObject killlbl;
	GameObject timelbl,lifelbl,endText;
	public GameObject camera;
	public AudioSource audio;
	public AudioClip enemyShot;
	public AudioClip hitsound;
	int rand;
	double time;
	public static bool over=false;
	bool once=true,Once2=true;
	Vector3 position;
	void Start ()
	{
		once=true;
		killlbl=GameObject.FindGameObjectWithTag("kill");
		timelbl=GameObject.FindGameObjectWithTag ("timelbl");
		lifelbl=GameObject.FindGameObjectWithTag ("lifelbl");
		endText=GameObject.FindGameObjectWithTag ("endText");
		over=false;
	}
	void Update ()
	{ 
		// Minutes since load to one decimal place: 90 s gives 1.5, shown as "1.5 m".
		time=Time.timeSinceLevelLoad/60;	
		timelbl.GetComponent<dfLabel>().Text=time.ToString("F1")+" m";
		if(Medikit.healthful)
		{
			healthbar.Value=1;
			Medikit.healthful=false;
		}
		// The message tiers cover 0–5, 6–10 and 11–16 kills; at 17 or more none match, so the text
		// stays as last set.
		if(Enemyfacing.killed_enemies >= 0 && Enemyfacing.killed_enemies <= 5)
		{
			endText.GetComponent<dfLabel>().Text = "Foucs more on your Enemies";
		}
		if(Enemyfacing.killed_enemies > 5 && Enemyfacing.killed_enemies <=10)
		{
			endText.GetComponent<dfLabel>().Text = "You are almost there";
		}
		if(Enemyfacing.killed_enemies > 10 && Enemyfacing.killed_enemies <17)
		{
			endText.GetComponent<dfLabel>().Text = "Inches close to Victoy";
		}
		// While this holds, HeyzapAd is invoked again every frame until GameOver turns this object
		// off; once makes the loading panel and GameOver happen a single time.
		if(healthbar.Value<=0 && !SecretButton.check){
					Invoke("HeyzapAd",.3f);
				if(once)
				{
					LevelComplete.LoadingPanel.gameObject.SetActive(true);
					Invoke("GameOver",1f);
					once=false;
				}
		}
	}
	void GameOver()
	{
		LevelComplete.LoadingPanel.gameObject.SetActive(false);
		this.gameOver.IsVisible=true;
		this.gameOver.Opacity=.7f;
		this.gameOver.GetComponent<dfTweenFloat>().Play();
		killlbl.GetComponent<dfLabel>().Text=Enemyfacing.killed_enemies.ToString();
		blood.IsVisible=false;
		bloodEnd.IsVisible=true;
		over=true;
		// Making the camera's rigidbody non-kinematic with gravity lets the camera fall at game
		// over.
		camera.rigidbody.isKinematic=false;
		camera.rigidbody.useGravity=true;
		// Turning off this object stops Update and every coroutine it has started.
		this.gameObject.SetActive(false);
		target.IsVisible=false;
	}
	void HeyzapAd()
	{
		// Once2 lets the repeated invokes produce at most one ad call.
		if(HZVideoAd.isAvailable() && Once2)
		{
			HZVideoAd.show();
			Once2 = false;
		}
		else if(HZIncentivizedAd.IsAvailable() && Once2)
		{
			HZInterstitialAd.Show();
			Once2 = false;
		}
	}
	/// <summary>
	/// A near hit costs 0.10 of health, twice the 0.05 a far hit costs.
	/// </summary>
	public void onHit()
	{
		if(Sound.sound)
		{
			audio.PlayOneShot(enemyShot);
		}
		rand=Random.Range(1,2);
		if(rand == 1)
		{
			if(Sound.sound)
			{
				audio.PlayOneShot(hitsound);
			}
			healthbar.Value-=.10f;
			blood.IsVisible=true;
			blood.GetComponent<dfTweenFloat>().Play();
		}
		StartCoroutine(wait ());
	}
	public void onFarHit()
	{
		if(Sound.sound)
		{
			audio.PlayOneShot(enemyShot);
		}
		rand=Random.Range(1,2);
		if(rand == 1)
		{
			if(Sound.sound)
			{
				audio.PlayOneShot(hitsound);
			}
			healthbar.Value-=.05f;
			blood.IsVisible=true;
			blood.GetComponent<dfTweenFloat>().Play();
		}
		StartCoroutine(wait ());
	}
	/// <summary>
	/// Hides the blood overlay 0.5 s after each hit; overlapping hits each start their own timer.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(.5f);
		blood.IsVisible=false;
	}
	IEnumerator waitDisplay()
	{
		yield return new WaitForSeconds(0f);
	}
}
