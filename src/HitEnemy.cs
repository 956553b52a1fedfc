/*
 * Reacts to a hit only while the base layer's current animator state is Walk. It sets the IsHit
 * animator flag, clears Walk.isAlive and disables the BoxCollider. Hits arriving in any other
 * state are ignored.
 */
using UnityEngine;

public class HitEnemy : Shootable
{

    private GameObject currentBullet;

    public HitEnemy()
        : base()
    { }

    void stopWalking()
    {
        Walk walkScript = GetComponent<Walk>();
        walkScript.isAlive = false;
        GetComponent<BoxCollider>().enabled = false;
    }
	
    public override void Hit()
    {
        Animator anim = GetComponent<Animator>();
        if (anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.Walk"))
        {
            anim.SetBool("IsHit", true);
            stopWalking();
        }
    }
}
