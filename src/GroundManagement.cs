/*
 * At start, spawns one copy of the ground prefab at fixed Y and Z coordinates and parents it under
 * a given object.
 */
using UnityEngine;

public class GroundManagement : MonoBehaviour
{
	public GameObject groundObjects;
	public GameObject parentObject;
	public GameObject groundObjectInstance;
	public float startY = -590.9808f;
	public float startZ = 2902.722f;

	// Use this for initialization
	void Start ()
	{
		groundObjectInstance = (GameObject) Instantiate (groundObjects);
		groundObjectInstance.transform.position = new Vector3 (0, startY, startZ);
		// Parenting after positioning keeps the world position just set, since Unity's parent
		// setter preserves world coordinates.
		setParrent ();
	}

	void setParrent ()
	{
		groundObjectInstance.transform.parent = parentObject.transform;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
