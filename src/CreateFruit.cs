/*
 * Spawns fruit prefabs on a schedule. Start picks a per-level schedule, and each frame Update asks
 * it whether the top entry is due on the current tick; if so it pops the entry and instantiates a
 * prefab under this object. The entry's intensity picks the prefab from gameObjects, and its row
 * percentage picks x between minX and maxX. z comes from the GameManager's GameParameters.
 */
using UnityEngine;

public class CreateFruit : MonoBehaviour
{

	public enum LevelSelect
	{
		Level1,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6
	}
	
	
	//GameObject reference in the Unity editor
	public LevelSelect level;
	public GameObject[] gameObjects;
	public float maxX;
	public float minX;
	public ObjectCreateSchema objectSchema;
	private FutureObject currentFuture;
	
	private float spawnArea;
	private GameParameters gameParameters;
	private GameObject currentFruit;
	
	void Start ()
	{
		gameParameters = GameObject.Find ("GameManager").GetComponent<GameParameters>();
		spawnArea = maxX - minX;
		
		SelectLevel ();
	}
	
	private void SelectLevel(){
		if (level == LevelSelect.Level1) {
			objectSchema = new Level1Fruit();
		} else if (level == LevelSelect.Level2) {
			objectSchema = new Level2Fruit();
		} else if (level == LevelSelect.Level3) {
			objectSchema = new Level3Fruit();
		} else if (level == LevelSelect.Level4) {
			objectSchema = new Level4Fruit();
		} else if (level == LevelSelect.Level5) {
			objectSchema = new Level5Fruit();
		} else if (level == LevelSelect.Level6) {
			objectSchema = new Level6Fruit();
		}
	}

	void Update ()
	{		
		//Spawn an item based on the current tick being equal to a set frame
		if(! objectSchema.isDone() && objectSchema.hasNextThisTick()){
			currentFuture = objectSchema.getFutureObject();
			CreateObject();
		}
		objectSchema.moveToNextTick();
	}
	
	private void CreateObject (){
		MakeFruit ();
		// Must follow MakeFruit, since the y position reads the new fruit's renderer bounds.
		PlaceCurrentFruitAtSpawn ();
	}
	
	private void MakeFruit(){
		int numberOfObjects = gameObjects.Length;
		float decimal1stPlace = currentFuture.intensityInPercent * 0.01f;
		int itemIndex = FruitIndex (numberOfObjects, decimal1stPlace);
		
		currentFruit = (GameObject)Instantiate (gameObjects [itemIndex]);
		currentFruit.transform.parent = transform;
	}
	
	private int FruitIndex (int numberOfObjects, float decimalPercentage)
	{
		int index = 0;
		if (decimalPercentage != 0) {
			// Maps intensity onto the prefab array, e.g. with four prefabs 75 gives ceil(3.0) - 1
			// = 2 and 100 gives 3, while 0 gives 0.
			index = (int)Mathf.Ceil (numberOfObjects * decimalPercentage) - 1;
		}
		return index;
	}
	
	private void PlaceCurrentFruitAtSpawn ()
	{
		float x = CalcObjectX ();
		float y = CalcObjectsY ();
		float z = gameParameters.spawnZPos;
		
		currentFruit.transform.position = new Vector3 (x, y, z);
	}
	
	private float CalcObjectX()
	{
		int rawPercentToSpawn = currentFuture.rowLocationInPercent;
		float percentToSpawn = rawPercentToSpawn * 0.01f;
		float distanceToMove = spawnArea * percentToSpawn;
		
		// e.g. minX -2, maxX 2, row 25: -2 + 4 * 0.25 = -1.
		return minX + distanceToMove;
	}

	private float CalcObjectsY ()
	{
		return 0.0485f + currentFruit.renderer.bounds.size.y / 2;
	}
}
