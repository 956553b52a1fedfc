using UnityEngine;

public class GroundMoving : MonoBehaviour
{
	public GameObject cloneObject;

	// Use this for initialization
	void Start ()
	{
		Object clone = Instantiate (cloneObject);
		Vector3 position = new Vector3 (0, 0, -36);
		((GameObject) clone).transform.position = position;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
