/*
 * Each frame, while moveForward is set, pushes the object along +z by the gameSpeed read from the
 * GameManager's GameParameters.
 */
using UnityEngine;

public class NormalMotion : MonoBehaviour {

	private GameParameters gameParameters;

	public bool moveForward = true;

	// Use this for initialization
	
	
	void Start () {
		// Needs an object named GameManager that carries GameParameters; the lookup runs once.
		gameParameters = GameObject.Find ("GameManager").GetComponent<GameParameters> ();
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (moveForward) {
			move ();
		}
	}

	void move(){

		Vector3 position = this.transform.position;
		// The step is per frame, not per second, so the speed scales with the frame rate.
		Vector3 displacement = new Vector3(position.x,position.y,position.z + gameParameters.gameSpeed);
		this.transform.position = displacement;
	}

}
