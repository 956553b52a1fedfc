using UnityEngine;

public class GameParameters : MonoBehaviour
{
    public float gameSpeed = .17f;
    public float spawnZPos = -16.75057f;
    public int fadeTicks = 120;
    public float pathSize = 1.5f;
	public int framesPerSecond = 30;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		updateFadeTicks ();
	}

	void updateFadeTicks()
	{
	}
}
