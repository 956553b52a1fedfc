/*
 * Turns left mouse clicks into shots while the animator is in its running state. Update casts a
 * ray from the main camera up to 50 units, and HitTarget routes the hit by tag. Fruit is hit at
 * once at no cost. Enemy, ground and sky each spend one unit of the shared Ammo count, set the
 * fire flag and spawn a bullet.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
	public GameObject bulletToObjectPrefab;
	public GameObject bulletToPointPrefab;
	public Animator animator;
	public Ammo ammo;

	// Use this for initialization
	void Start() {
		animator = GetComponent<Animator> ();
	}

	void Update() {
		if (animator) {
			if (PlayerIsRunning()) {
				if (Input.GetMouseButtonDown (0)) {
					HitTarget ();
				}
			} else {
				// The fire flag that FireWeapon sets stays true until the player leaves the
				// running state.
				animator.SetBool ("fire", false);
			}	
		}
	}
	
	bool NotOutOfAmmo() {
		if (ammo.ammo <= 0) {
			return false;
		}
		
		return true;
	}
	
	public bool CanFire() {		
		return ammo.ammo > 0 && PlayerIsRunning ();
	}
	
	bool PlayerIsRunning() {
		// Compares the hash of layer 0's current state, so renaming that state stops all firing.
		return animator.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash ("Base Layer.BilloBobing");
	}
	
	void DebugHit( RaycastHit hit ) {
		Debug.Log ("Debug-Fire: hit a " + hit.transform.gameObject);
	}

	void HitTarget() {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction * 50, Color.red);
		RaycastHit hit;
		
		if (Physics.Raycast (ray, out hit, 50)) {
			HitTarget( hit );
		}
	}

	void HitTarget( RaycastHit hit ) {
		GameObject hitObject = hit.transform.gameObject;
		string tag = hitObject.tag;

		if( tag == "Fruit" ) {
			HitFruit( hitObject );
		} else if( tag == "Enemy" ) {
			this.HitEnemy( hitObject );
		} else if( tag == "Ground" ) {
			HitGround( hit.point );
		} else if( tag == "Sky" ) { 
			HitSky( hit.point );
		}
	}

	void HitFruit( GameObject hitObject ) {
		Hit (hitObject);
	}

	void HitEnemy( GameObject hitObject ) {
		// A shot needs ammo above zero: with ammo at 1 it fires once, and later clicks do nothing.
		if (NotOutOfAmmo () && CanFire()) {
			FireWeapon ();
			FireBullet( hitObject );
			// The enemy takes its hit at the click, not when the bullet arrives.
			Hit( hitObject );
		}
	}

	void FireWeapon() {
		animator.SetBool ("fire", true);
		ammo.ammo -= 1;
	}

	void FireBullet( GameObject hitObject ) {
		GameObject bullet = (GameObject)Instantiate (bulletToObjectPrefab);	
		MoveToward moveToward = bullet.GetComponent<MoveToward>();
		moveToward.target = hitObject.transform;
	}

	void FireBullet( Vector3 point ) {
		GameObject bullet = (GameObject)Instantiate (bulletToPointPrefab);
		MoveToPoint moveToPoint = bullet.GetComponent<MoveToPoint>();
		moveToPoint.point = point;
	}

	void Hit( GameObject hitObject ) {
		hitObject.GetComponent<Shootable>().Hit();
	}

	void HitGround( Vector3 hitPoint ) {
		if (NotOutOfAmmo () && CanFire()) {
			FireWeapon ();
			FireBullet (hitPoint);
		}
	}

	void HitSky( Vector3 hitPoint ) {
		if (NotOutOfAmmo () && CanFire ()) {
			FireWeapon ();
			FireBullet (hitPoint);
		}
	}
}
