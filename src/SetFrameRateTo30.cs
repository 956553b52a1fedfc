/*
 * Applies GameParameters.framesPerSecond as the target frame rate, in both Awake and Start.
 */
using UnityEngine;

public class SetFrameRateTo30 : MonoBehaviour
{
	// Use this for initialization
	void Awake ()
	{
		setTo30FPS ();
	}

	void Start() 
	{
		setTo30FPS ();
	}

	void setTo30FPS ()
	{
		// The rate comes from GameManager, 30 by default, so the value can be changed there.
		int framesPerSecond = GameObject.Find ("GameManager").GetComponent<GameParameters> ().framesPerSecond;
		Application.targetFrameRate = framesPerSecond;
	}



}
