/*
 * Runs the player's gun each frame by polling static flags from the Fire, Relod, Paused and Sound
 * classes, and reports the results through its own public static fields. A shot casts a ray from
 * the camera and sorts the hit by tag or name. Tagged enemies are killed and their child "AI"
 * object is switched off. The objects named Tanker and Barrels blow up after a set number of hits
 * and activate the spawners. Ammo, the shot counter and the reload state pass between Update and
 * several delayed coroutines. RunTowardsPlayer, RunTowardsPlayer1 and PlayerHit read and reset the
 * same statics.
 */
using RAIN.Perception;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RAIN.Animation;
using RAIN.BehaviorTrees;

public class FireRay : MonoBehaviour {
	RaycastHit hit;
	public dfLabel messagelbl;
	string message;
	char[] ch_msg;
	public static int enemy2_shot;
	public static int enemy2_dying;
	public static int enemy1_dying;
	public static int enemy1_shot = 0;
	Vector3 point;
	Vector3 position;
	public float speed;
	public GameObject bullet;
	public GameObject player;
	public GameObject camera;
	public GameObject expolsionPoint;
	public GameObject explP;
	public GameObject explosion;
	public GameObject spawn;
	public GameObject spawn1;
	public GameObject spwn2;
	public GameObject spwn3;
	public GameObject AI;
	GameObject Bullet;
	GameObject flash;
	GameObject enemy;
	GameObject bulletLabel;
	GameObject relodbutton;
	GameObject enemy1;
	GameObject enemy2;
	GameObject tanker;
	GameObject barrel;
	GameObject portal;
	public AudioSource audio;
	public AudioClip gunShot;
	public AudioClip enemydie;
	public AudioClip relod;
	public AudioClip emptyFire;
	public AudioClip reloadVoice;
	public GameObject muzzleflash;
	public GameObject f_position;
	public GameObject bulletHole;
	public GameObject blood;
	public GameObject blast_enemy;
	public dfTextureSprite quit;
	public dfTextureSprite target;
	public dfButton pause;
	/// <summary>
	/// Each shot takes 3, so the 30 rounds last ten shots (30, 27, … 0), which matches the
	/// count&lt;10 limit in Update.
	/// </summary>
	int bullet_count=30;
	Animator playerMove;
	public static bool enemyalert=false;
	public static bool enemy_die = false;
	public static bool enemy_hit = false;
	public static bool die_anim = false;
	bool reloaded = false;
	public static int killed_enimies = 0;
	/// <summary>
	/// Shots fired since the last reload; relodWait sets it back to 0 three seconds after a reload.
	/// </summary>
	public static int count=0;
	public static bool killed=false;
	public static bool killed1=false;
	int hit_count=0;
	/// <summary>
	/// Holds the hits landed on each "enemy"-tagged object, keyed by the object itself.
	/// </summary>
	Dictionary<GameObject,int> enemyHits=new Dictionary<GameObject,int>();
	int rand;
	int tanker_hits = 0;
	int barrel_hits=0;
	/// <summary>
	/// Set to 1 after the "Enemy Alert" message first shows, so it appears at most once for this
	/// component.
	/// </summary>
	int once=0;
	int alert_hits = 0;
	public static bool newWave = false;
	int spawn_once = 0;

	
	/// <summary>
	/// Static fields keep their values across scene loads, so Start sets the shared counters and
	/// flags back to their starting values.
	/// </summary>
	void Start () {
		playerMove=player.GetComponent<Animator>();
		bulletLabel=GameObject.FindGameObjectWithTag ("bulletl");
		relodbutton=GameObject.FindGameObjectWithTag ("relod");
		// Stops the reload button's tween; Update plays it again only once ammo runs low.
		relodbutton.GetComponent<dfTweenFloat>().Stop ();
		enemy1=GameObject.FindGameObjectWithTag("enemy");
		killed_enimies=0;
		die_anim = false;
		enemy_hit = false;
		count = 0;
		tanker_hits = 0;
		barrel_hits = 0;
		Enemyfacing.killed_enemies = 0;
		// GameObject.Find returns only active objects, so the portal must be active here; the
		// Tanker blast later calls SetActive(true) on it.
		portal = GameObject.Find("GreenPortal(Clone)" );
		newWave = false;
		spawn_once = 0;
	}

	void Update () {

		Vector3 forward = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (transform.position, forward* 10f, Color.green);
		// Ammo refills at once, but count and the ammo label change only when relodWait ends 3 s
		// later, so a gun at count 10 stays dry until then.
		if(Relod.relod)
		{
			StartCoroutine (RelodSoundwait());
			playerMove.SetBool("Relod",true);
			StartCoroutine(relodWait());
			relodbutton.GetComponent<dfTweenFloat>().Stop ();
			bullet_count=30;
			reloaded=true;
			Relod.relod=false;
		}
		// Firing needs a pending press, fewer than ten shots since reload and no pause; pressing
		// at count 10 goes to the dry-fire branch below.
		if(Fire.fire && count<10 && !Paused.ispaused)
		{
			if(position.x <= 140)
			{
				enemyalert=true;
			}
			if(Sound.sound)
			{
				audio.PlayOneShot(gunShot);
			}
			bullet_count-=3;
			count=count+1;
			bulletLabel.GetComponent<dfLabel>().Text=bullet_count.ToString()+ " X";
			
			// The ray leaves the camera centre, not the gun; the muzzle flash is only placed at
			// f_position.
			if(Physics.Raycast(camera.transform.position,camera.transform.forward ,out hit))
			{
				point = hit.point;
				// The bullet hole is turned to face along the surface normal and removed after 0.3
				// s.
				Destroy(Instantiate(bulletHole,hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)), 0.3f);
				flash=Instantiate(muzzleflash,f_position.transform.position,player.transform.rotation) as GameObject;
				playerMove.SetBool("Fire",true);
				// wait sets the Fire animator bool back to false after 0.5 s.
				StartCoroutine (wait());
				if(hit.collider.tag=="enemy")
				{
					rand=Random.Range(1,2);
					enemy_hit=true;
					die_anim=true;
					audio.PlayOneShot(enemydie);
					// TryGetValue sets hit_count to 0 for an enemy not yet in the table. The first
					// hit stores 1 and the second stores 2, which kills; a third stores 3 and does
					// nothing.
					enemyHits.TryGetValue(hit.collider.gameObject,out hit_count);
					hit_count++;
					enemy= hit.collider.gameObject;
					// A plain "enemy" takes two hits, counted for each enemy.
					enemyHits[enemy]=hit_count;
					if(hit_count==2)
					{
						Instantiate(blood,hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
						if(rand==1){
							if(!enemy.animation.IsPlaying("Daying_on_back"))
								enemy.animation.Play("Daying_on_back");
						}
						if(rand==2)
						{
							if(!enemy.animation.IsPlaying("Daying_on_belt"))
								enemy.animation.Play("Daying_on_belt");
						}

						// Switching off the child "AI" object halts the enemy while its death
						// animation plays out during the 4 s before Destroy.
						AI = enemy.gameObject.transform.FindChild ("AI").gameObject;
						AI.gameObject.SetActive (false);
						Destroy (enemy,4f);
					}
				}
				// An "enemy1" dies from a single hit, with no per-object count.
				if(hit.collider.tag=="enemy1")
				{
					audio.PlayOneShot(enemydie);
					enemy1= hit.collider.gameObject;
					enemy_hit=false;
					// enemy1_shot/enemy1_dying == 2 tells RunTowardsPlayer that this enemy was shot;
					// RunTowardsPlayer1 reads enemy2_shot/enemy2_dying the same way.
					enemy1_shot = 2;
					enemy1_dying = 2;
					Instantiate(blood,hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
					if(!enemy1.animation.IsPlaying("Daying_on_back"))
						enemy1.animation.Play("Daying_on_back");
					killed=true;
					die_anim=true;
					enemy_die=true;
					AI = enemy1.gameObject.transform.FindChild ("AI").gameObject;
					AI.gameObject.SetActive (false);
					// eWait clears enemy_die after 10 s.
					StartCoroutine (eWait());
					Destroy (enemy1,6f);
				}
				if(hit.collider.tag=="enemy2")
				{
					if(Sound.sound)
					{
						audio.PlayOneShot(enemydie);
					}
					enemy2= hit.collider.gameObject;
					// Clearing die_anim stops the run-towards-player movement in
					// RunTowardsPlayer1.
					die_anim=false;
					enemy2_shot = 2;
					enemy2_dying = 2;
					Instantiate(blood,hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
					if(!enemy2.animation.IsPlaying("Daying_on_back"))
						enemy2.animation.Play("Daying_on_back");
					killed1=true;
					enemy_die = true;
					AI = enemy2.gameObject.transform.FindChild ("AI").gameObject;
					AI.gameObject.SetActive (false);
					StartCoroutine (eWait());
					Destroy (enemy2,6f);
				}
			}
			// A press is one shot, whether the ray hits or misses.
			Fire.fire=false;
			// A miss leaves hit empty, so only a shot that strikes the Tanker or Barrels counts here.
			if(hit.collider != null && hit.collider.name=="Tanker")
			{
				tanker_hits++;
				tanker = hit.collider.gameObject;
				if(tanker_hits==3)
				{
					Destroy (Instantiate (explosion, expolsionPoint.transform.position,expolsionPoint.transform.rotation),3f);
					// Unity's bool test on a GameObject is false once it is destroyed or
					// unassigned, so the thrown enemy is handled only while it still exists.
					if(blast_enemy)
					{
						blast_enemy.rigidbody.AddForce(Vector3.up* 500 );
						if(!blast_enemy.animation.IsPlaying("Die_knocked_forward"))
						   blast_enemy.animation.Play("Die_knocked_forward");
						Destroy(blast_enemy ,2f);
						blast_enemy.transform.FindChild("AI").gameObject.SetActive (false);
					}
					// Only the tanker blast enables the collider on the object named End and
					// activates the portal; the barrels only activate the spawners.
					GameObject.Find("End").GetComponent<BoxCollider>().enabled=true;
					portal.SetActive(true);
					spawn.SetActive(true);
					spwn2.SetActive(true);
					spwn3.SetActive(true);
					spawn1.SetActive(true);
					Destroy(tanker);
					tanker_hits=0;
				}
			}
			if(hit.collider != null && hit.collider.name=="Barrels")
			{
				barrel_hits++;
				barrel=hit.collider.gameObject;
				if(barrel_hits==2)
				{
					Destroy (Instantiate (explosion, explP.transform.position,explP.transform.rotation),2f);
					if(blast_enemy)
					{
						blast_enemy.rigidbody.AddForce(Vector3.up* 500 );
						if(!blast_enemy.animation.IsPlaying("Die_knocked_forward"))
						   blast_enemy.animation.Play("Die_knocked_forward");
						Destroy(blast_enemy ,2f);
						blast_enemy.transform.FindChild("AI").gameObject.SetActive (false);
					}
					spawn.SetActive (true);
					spawn1.SetActive(true);
					spwn2.SetActive(true);
					spwn3.SetActive(true);
					Destroy(barrel);
					barrel_hits=0;
				}
			}
			// alert_hits adds up hits on both objects together; the third such hit shows the
			// alert.
			if(hit.collider != null && (hit.collider.name=="Barrels" || hit.collider.name=="Tanker")){
				alert_hits++;
				if(alert_hits == 3 && once == 0)
				{
					// The label is cleared and the character array rebuilt before waitmessage
					// starts typing.
					messagelbl.Text = string.Empty;
					ch_msg = null;
					message = "     Enemy Alert";
					ch_msg = message.ToCharArray();
					StartCoroutine(waitmessage());
					once = 1;
					alert_hits = 0;
				}
			}
			// spawn_once ensures the three spawners get UpdateKilled(3) only once, however many times
			// Enemy17 is hit.
			if(hit.collider != null && hit.collider.name=="Enemy17" && spawn_once == 0)
			{
				GameObject.Find("Spwan").SendMessage("UpdateKilled" , 3 , SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Spwan1").SendMessage("UpdateKilled" , 3 , SendMessageOptions.DontRequireReceiver);
				GameObject.Find("Spwan2").SendMessage("UpdateKilled" , 3 , SendMessageOptions.DontRequireReceiver);	
				spawn_once = 1;
			}
		}
		// A press at count 10 only plays the reload voice and the dry-fire click, then consumes
		// the press.
		if(Fire.fire && count==10)
		{
			// The isPlaying check keeps repeated dry presses from restarting the reload voice
			// while the source is still playing.
			if(Sound.sound && !audio.isPlaying)
			{
				audio.clip = reloadVoice;
				audio.Play ();
			}
			playerMove.SetBool("Fire",true);
			StartCoroutine (wait());
			if(Sound.sound)
			{
				audio.PlayOneShot(emptyFire);
			}
			Fire.fire=false;
		}
		// bullet_count goes below 4 after the ninth shot (value 3), so the reload button starts
		// animating one shot before the gun is empty.
		if(bullet_count<4)
		{
			relodbutton.GetComponent<dfTweenFloat>().Play();
		}
		if(Input.GetKey(KeyCode.Escape) && !Paused.ispaused)
		{
			target.IsVisible=false;
			pause.IsVisible=false;
			Paused.ispaused=true;
			// A time scale of 0 also freezes every WaitForSeconds coroutine until QuitEvemt's "No"
			// sets it back to 1.
			Time.timeScale=0.0000f;
			quit.IsVisible=true;
			GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled=false;
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		playerMove.SetBool("Fire",false);
	}
	/// <summary>
	/// Ends the reload animation and resets the shot counter; the label shows whatever bullet_count
	/// holds 3 s after the reload.
	/// </summary>
	IEnumerator relodWait()
	{
		yield return new WaitForSeconds(3f);
		playerMove.SetBool("Relod",false);
		count=0;
		bulletLabel.GetComponent<dfLabel>().Text=bullet_count.ToString()+ " X";
	}
	IEnumerator RelodSoundwait()
	{
		yield return new WaitForSeconds(0.6f);
		if(Sound.sound)
		{
			audio.PlayOneShot(relod);
		}
	}
	IEnumerator eWait()
	{
		yield return new WaitForSeconds(10f);
		enemy_die=false;
	}
	 IEnumerator rWait()
	{
		yield return new WaitForSeconds(0f);
		reloaded=false;
	}
	/// <summary>
	/// Types one character every 0.05 s, so the 16-character alert takes about 0.8 s. Each
	/// character starts hidelbl, so the first of these hides the label about 5.05 s after typing
	/// begins.
	/// </summary>
	IEnumerator waitmessage()
	{
		for(int i=0;i<ch_msg.Length;i++)
		{
			yield return new WaitForSeconds(0.05f);
			messagelbl.Text+=ch_msg[i];
			StartCoroutine(hidelbl());
		}
	}
	IEnumerator hidelbl()
	{
		yield return new WaitForSeconds(5f);
		messagelbl.IsVisible=false;
	}
}
