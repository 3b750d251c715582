/*
 * Drives one enemy of the "enemy2" kind from FireRay's static fields. While die_anim is set it
 * chases the player. Within 5.6 units it fires, unless FireRay marked an enemy2 as shot; in that
 * case it plays its death and is destroyed after 2 s. Every instance shares the same flags.
 */
using UnityEngine;
using System.Collections;
using RAIN.Animation;
using RAIN.BehaviorTrees;

public class RunTowardsPlayer1 : MonoBehaviour {
	public GameObject player;
	public GameObject AI;
	Vector3 position;
	bool check=false;
	int count=0;
	public static int enemy_killed1 = 0;
	/// <summary>
	/// Resets FireRay's die_anim, enemy2_shot, enemy2_dying and killed1, which this enemy type reads.
	/// </summary>
	void Start () {
		enemy_killed1 = 0;
		FireRay.die_anim=false;
		FireRay.enemy2_shot = 0;
		FireRay.enemy2_dying = 0;
		FireRay.killed1=false;
	}
	void Update () {
		if(player)
		{
			position=player.transform.position-transform.position;
			// FireRay sets die_anim on hits to "enemy" and "enemy1" objects and clears it on
			// "enemy2" hits.
			if(FireRay.die_anim)
			{
				animation.Play("Fire_Runing");
				transform.LookAt(player.transform.position);
				// Each frame moves 0.2*deltaTime of the way to the player, a little slower than
				// RunTowardsPlayer's 0.25.
				gameObject.transform.position = Vector3.Lerp(transform.position,player.transform.position, .2f * Time.deltaTime);
			}
			// This kind reacts from farther away than RunTowardsPlayer: 5.6 units instead of 3.6.
			if(position.magnitude <= 5.6)
			{
				if(FireRay.enemy2_shot!=2)
					StartCoroutine(wait());
				if(FireRay.enemy2_shot==2 && FireRay.enemy2_dying==2 && !FireRay.killed1)
				{
					if(!animation.IsPlaying("Daying_on_back"))
						animation.Play("Daying_on_back");
					Destroy(gameObject,2f);
					StartCoroutine(dieWait());
				}
				// Clearing die_anim stops the chase for every instance at once.
				FireRay.die_anim=false;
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
		enemy_killed1++;
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(.1f);
		animation.Play("Fire_standing");
	}
	IEnumerator dieWait()
	{
		yield return new WaitForSeconds(2f);
		FireRay.enemy2_dying=1;
	}
	
}
