/*
 * Tiles the ground. Entering a trigger named newGroundTrigger clones this object 36 units toward
 * negative z, and entering one named deleteTrigger destroys it. Each clone carries this script, so
 * the chain keeps repeating.
 */
using UnityEngine;

public class CreateNewGround : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider coll)
    {
        if (coll.name == "newGroundTrigger")
        {
            GameObject newGround = (GameObject)Instantiate(this.gameObject);
            Vector3 instnatiateOffset = new Vector3(0, 0, -36);
            instnatiateOffset += this.transform.position;
            newGround.transform.position = instnatiateOffset;
        }
        else if (coll.name == "deleteTrigger")
        {
            Destroy(this.gameObject);
        }
    }
}
