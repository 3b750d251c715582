/*
 * When the player touches it, the kit sets healthful, which PlayerHit uses to refill health and
 * then clears, and destroys itself.
 */
using UnityEngine;

public class Medikit : MonoBehaviour {
	public static bool healthful=false;
	void  OnTriggerEnter  ( Collider col  ){
		if(col.tag=="player")
			{
				Debug.Log("Medi");
				healthful=true;
				Destroy(this.gameObject);
			}	
		}
}
