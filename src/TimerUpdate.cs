using UnityEngine;
using UnityEngine.UI;

public class TimerUpdate : MonoBehaviour
{
	public Text text;
	public int numberOfTicksTellLastEnemy;
	public int numberOfTicksPastEnemySpawn;
	float currentTick;
	float totalTicks;
	// Use this for initialization
	void Start ()
	{
		totalTicks = numberOfTicksPastEnemySpawn + numberOfTicksTellLastEnemy;
		currentTick = 0;
	}
	// Update is called once per frame
	void Update ()
	{
			currentTick ++;
		text.text = (totalTicks - currentTick) + string.Empty;

	}
}
