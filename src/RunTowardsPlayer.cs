/*
 * Drives one enemy from FireRay's static fields instead of its own hit state. Each frame it chases
 * the player while enemy_hit is set. Within 3.6 units it fires, unless FireRay marked an enemy1 as
 * shot; in that case it plays its death and is destroyed after 2 s. Because the fields are static,
 * every instance reacts to the same flags.
 */
using UnityEngine;
using System.Collections;
using RAIN.Animation;
using RAIN.BehaviorTrees;

public class RunTowardsPlayer : MonoBehaviour {
	public GameObject player;
	public GameObject gun;
	public GameObject AI;
	RaycastHit hit;
	Vector3 position;
	int count=0;
	public static int enemy_killed = 0;
	/// <summary>
	/// Each instance's Start resets the shared statics, including FireRay.killed, so the last one
	/// to start decides their values.
	/// </summary>
	void Start () {
		enemy_killed = 0;
		FireRay.enemy_hit=false;
		FireRay.enemy1_shot = 0;
		FireRay.enemy1_dying = 0;
		FireRay.killed=false;
	}

	void Update () {
		if(player)
		{
			position=player.transform.position-transform.position;
			// FireRay sets enemy_hit when any "enemy"-tagged object is hit, so every instance
			// starts running at once.
			if(FireRay.enemy_hit)
			{
				animation.Play("Fire_Runing");
				transform.LookAt(player.transform.position);
				// The Lerp fraction is 0.25*deltaTime, about 0.004 of the remaining distance per
				// frame at 60 fps, so the enemy slows as it closes in.
				gameObject.transform.position = Vector3.Lerp(transform.position,player.transform.position, .25f * Time.deltaTime);
			}
			if(position.magnitude <= 3.6)
			{
				// A new wait coroutine starts every frame in range while this enemy is not marked
				// shot.
				if(FireRay.enemy1_shot!=2)
				StartCoroutine(wait());
				// Dies only when FireRay marked a hit (enemy1_shot and enemy1_dying both 2) and killed is false.
				if(FireRay.enemy1_shot==2  && FireRay.enemy1_dying==2 && !FireRay.killed)
				{
					count++;
					if(!animation.IsPlaying("Daying_on_back"))
					animation.Play("Daying_on_back");
					Destroy(gameObject,2f);
					StartCoroutine(dieWait());
				}
				// Clearing the static flag stops the chase for every instance, not just this one.
				FireRay.enemy_hit=false;
				transform.LookAt(player.transform.position);
			}
		}
	}
	IEnumerator standingFire()
	{
		yield return new WaitForSeconds(5.2f);
	}
	/// <summary>
	/// Counts each destruction of this object, whatever destroyed it.
	/// </summary>
	void OnDestroy()
	{
		enemy_killed++;
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(.1f);
		animation.Play("Fire_standing");
	}
	IEnumerator dieWait()
	{
		yield return new WaitForSeconds(6f);
		// After 6 s enemy1_dying becomes 1, so the death condition stops matching for later frames.
		FireRay.enemy1_dying=1;
	}

}
