using UnityEngine;

public class CheckForWin : MonoBehaviour {
	bool lastEnemyInPlay;	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (lastEnemyInPlay && AllEnemiesDead ()) 
		{
			Application.LoadLevel("WonGame");
		}
	}

	bool AllEnemiesDead ()
	{
		return this.transform.childCount == 0;
	}

	public void SetLastEnemy()
	{
		lastEnemyInPlay = true;
	}
}
