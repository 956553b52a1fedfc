using UnityEngine;

public class MoveToward : MonoBehaviour {

	public Transform target;
	public float speed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 move = Vector3.MoveTowards (transform.position, target.position, speed);
		transform.position = move;

		RemoveIfDone (move);
	}

	void RemoveIfDone(Vector3 move)
	{
		if(move == target.position)
		{
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}
}
