using UnityEngine;

public class MoveToPoint : MonoBehaviour {

	public Vector3 point;
	public float speed;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 move = Vector3.MoveTowards (transform.position, point, speed);
		transform.position = move;
		RemoveIfDone (move);
	}

	void RemoveIfDone(Vector3 move)
	{
		if(move == point)
		{
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}
}
