/*
 * Destroys its object once its z position reaches zPositionToRemove, checking each frame.
 */
using UnityEngine;

public class RemoveObjectOutOfCamera : MonoBehaviour
{

	public float zPositionToRemove = 24;
	
	// Update is called once per frame
	void Update()
	{ 
		if (outOfCamera())
		{
			Object.Destroy(this.gameObject);
		}
	}


	bool outOfCamera()
	{
		bool result = false;
		// The check is inclusive, so z exactly 24 is removed.
		if (this.transform.position.z >= zPositionToRemove)
		{
			result = true;
		}
		return result;
	}

}
