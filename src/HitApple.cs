/*
 * When shot, passes this pickup's life amount to the Player's Life.incress, then deactivates and
 * destroys itself.
 */
using UnityEngine;

public class HitApple : Shootable
{
	public LifeContained lifeContained;
	
	private GameObject player;
	private Life life;
	
	void Start ()
	{
		player =  GameObject.Find ("Player");
		life = player.GetComponent<Life> ();
	}

	public override void Hit ()
	{
		life.incress (lifeContained.life);
		gameObject.SetActive(false);
		Destroy (gameObject);
	}	
}
