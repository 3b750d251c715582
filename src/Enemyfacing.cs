using UnityEngine;

/// <summary>
/// Faces the player and shoots while it is within range. Keeps the kill count that PlayerHit shows;
/// FireRay resets it on each level load.
/// </summary>
public class Enemyfacing : MonoBehaviour {
	public static int killed_enemies = 0;
	public GameObject player;
	public float near;
	public float far;
	public float rate;
	GameObject AI;
	bool counted = false;
	float nextShot = 0;
	void Start () {
		AI = transform.FindChild("AI").gameObject;
	}

	void Update () {
		if(counted)
		{
			return;
		}
		// FireRay turns the AI child off when it kills this enemy.
		if(!AI.activeSelf)
		{
			killed_enemies++;
			counted = true;
			return;
		}
		float distance = Vector3.Distance(transform.position, player.transform.position);
		if(distance <= far)
		{
			transform.LookAt(player.transform.position);
			if(Time.time >= nextShot)
			{
				nextShot = Time.time + rate;
				if(distance <= near)
				{
					player.SendMessage("onHit");
				}
				else
				{
					player.SendMessage("onFarHit");
				}
			}
		}
	}
}
