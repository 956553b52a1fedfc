using UnityEngine;

public class Walk : MonoBehaviour {

	public bool isWalking = false;
	public float walkSpeed = 0.02f;

	public bool isAlive = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (isWalking && isAlive) {
			transform.position += new Vector3(0, 0, walkSpeed);
		}

	}
}
