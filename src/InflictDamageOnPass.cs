/*
 * Once this object's z reaches a threshold while its own Animator's IsHit flag is false, it
 * reduces the Player's Life by a fixed amount, at most once.
 */
using UnityEngine;

public class InflictDamageOnPass : MonoBehaviour
{
	public float zPositionToInflictDamageFrom;
	public Animator playerAnimator;
	private Life playersLife;
	public int amountOfDamage = 25;
	private bool hasNotInflictedDamange = true;

	// Use this for initialization
	void Start ()
	{
		playersLife = GameObject.Find ("Player").GetComponent<Life> ();
	}

	// Update is called once per frame
	void Update ()
	{
		// The flag stops repeat damage on later frames; while IsHit is set, passing the threshold
		// deals nothing.
		if (transform.position.z >= zPositionToInflictDamageFrom && hasNotInflictedDamange && IsNotDead ())
		{
			playersLife.reduce (amountOfDamage);
			hasNotInflictedDamange = false;
		}
	}

	bool IsNotDead ()
	{
		return !GetComponent<Animator> ().GetBool ("IsHit");
	}
}
