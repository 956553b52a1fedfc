/*
 * When shot, adds this pickup's ammo amount to the Player object's Ammo component, then
 * deactivates and destroys itself.
 */
using UnityEngine;

public class HitAcorn : Shootable
{
	public AmmoContained ammoContained;
	
	private GameObject player;
	private Fire fire;
	private Ammo ammo;
	
	void Start ()
	{
		player = GameObject.Find ("Player");
		ammo = player.GetComponent<Ammo> ();
	}

	public override void Hit ()
	{
		ammo.ammo += ammoContained.ammo;
		gameObject.SetActive(false);
		Destroy (gameObject);
	}	
}
