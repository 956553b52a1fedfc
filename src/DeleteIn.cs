/*
 * Destroys its game object killInSeconds after its first Update. The flag makes the waiting
 * coroutine start exactly once instead of once per frame.
 */
using UnityEngine;
using System.Collections;

public class DeleteIn : MonoBehaviour {

    public float killInSeconds;
    private bool needToStartCoRouten = true;


    // Use this for initialization
    void Start () {
        
 }
	
	// Update is called once per frame
	void Update () {
        if (needToStartCoRouten)
        {
            StartCoroutine(KillOnAnimationEnd());
            needToStartCoRouten = false;
        }
    }

    IEnumerator KillOnAnimationEnd()
    {
        yield return new WaitForSeconds(killInSeconds);
        Destroy(gameObject);
    }
}
