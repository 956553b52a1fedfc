using UnityEngine;

public class GameOver : MonoBehaviour 
{

	public Life life;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(LifeIsGone())
		{
			GameIsOver();
		}
	}

	bool LifeIsGone()
	{
		return life.getPercentageFull() <= 0;
	}

	void GameIsOver()
	{
		Application.LoadLevel("GameOver");
	}
}
