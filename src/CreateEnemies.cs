/*
 * Spawns enemies on a schedule. Start picks a level schema from the inspector enum, finds
 * GameParameters on the object named GameManager and builds a FutureEnemyConversion over the
 * enemies prefabs. Each frame the schema is asked whether an enemy is due. If one is, a
 * FutureObject is popped and mapped to a prefab by difficulty. The prefab is cloned, offset by row
 * percentage, half its height and the spawn depth, and parented under enemyManager. When the clone
 * being made is the schedule's final one, enemyManager.SetLastEnemy is called after the clone
 * exists.
 */
using UnityEngine;

public class CreateEnemies : MonoBehaviour {

    public enum LevelSelect
    {
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6
    };

    public LevelSelect level;

    public CheckForWin enemyManager;
    public GameObject[] enemies;

    public EnemyLevelSchema enemySchema;

    private float xLoocation;

    private GameParameters gameParameters;
    private FutureEnemyConversion futureEnemyConversion;

    private FutureObject futureEnemy;
    private GameObject newEnemy;
    private float newEnemyXPosition;
	// Use this for initialization
	void Start () {		
        SelectLevel();
        gameParameters = GameObject.Find("GameManager").GetComponent<GameParameters>();
        futureEnemyConversion = new FutureEnemyConversion(enemies);
	}

    /// <summary>
    /// Overwrites any schema assigned in the inspector. Every enum value has a branch, so
    /// enemySchema is set before the first Update polls it.
    /// </summary>
    private void SelectLevel(){
        if (level == LevelSelect.Level1){
            enemySchema = new EnemySchemaLevel1();
        }
        else if (level == LevelSelect.Level2)
        {
            enemySchema = new EnemySchemaLevel2();
        }
        else if (level == LevelSelect.Level3)
        {
            enemySchema = new EnemySchemaLevel3();
        }
        else if (level == LevelSelect.Level4)
        {
            enemySchema = new EnemySchemaLevel4();
        }
        else if (level == LevelSelect.Level5)
        {
            enemySchema = new EnemySchemaLevel5();
        }
        else if (level == LevelSelect.Level6)
        {
            enemySchema = new EnemySchemaLevel6();
        }
    }

	// Update is called once per frame
	void Update () {
        
        // Each call advances the schema's internal tick counter. A true result must be followed by
        // ConstructNewEnemy in the same frame, which pops the due entry.
        if(enemySchema.hasFutureEnemyThisTick())
        {
            ConstructNewEnemy();
        }
	}

    private void ConstructNewEnemy(){
        // Checked before CreateEnemy pops, so a remaining count of one means the enemy about to be
        // made is the final one.
        if(CurrentEnemyIsLast()){
            CreateLastEnemy();
        }
        else{
            CreateEnemy();
        }
    }

    private bool CurrentEnemyIsLast(){
        return enemySchema.isLastEnemy();
    }

    private void CreateLastEnemy()
    {
        CreateEnemy();
        enemyManager.SetLastEnemy();
    }

    /// <summary>
    /// Order matters here. The future enemy must be popped before conversion, and the clone must
    /// exist before its x position and height are computed from it.
    /// </summary>
    private GameObject CreateEnemy(){
        getFutureEnemy();   //Create new FutureEnemy
        GameObject enemy = futureEnemyConversion.getEnemyFromFutureEnemy(futureEnemy);   //Convert into GameObject
        newEnemy = (GameObject)Instantiate(enemy);   //Create new clone from resources
        getEnemyXPosition();
        setNewEnemyInStartPosition();
        newEnemy.transform.parent = enemyManager.transform;
        return newEnemy;
    }

    private void setNewEnemyInStartPosition()
    {
        // The offset is added to the prefab's own position, so any position baked into the prefab
        // is kept. For example, row 75 on a path of size 10 gives x = 2.5.
        newEnemy.transform.position += new Vector3(newEnemyXPosition, calcVerticalPosition(), gameParameters.spawnZPos);
    }

    private void getEnemyXPosition(){
        newEnemyXPosition = futureEnemyConversion.getEnemyXPosition(futureEnemy, pathWidth(), newEnemy);
    }

    private float pathWidth(){
        return gameParameters.pathSize;
    }

    private void getFutureEnemy(){
        futureEnemy = enemySchema.nextFutureEnemy();
    }


   
    private float calcVerticalPosition(){
        float heightDifference = GetVerticalSize(newEnemy);
        return heightDifference / 2;
    }

    /// <summary>
    /// Prefers Dimensions.ySize and falls back to the renderer's bounds. It returns 0 if neither
    /// component exists, which leaves the enemy unraised.
    /// </summary>
    private float GetVerticalSize(GameObject newEnemy)
    {
        float dimension = 0;
        Dimensions dim = newEnemy.GetComponent<Dimensions>();
        Renderer rend = newEnemy.GetComponent<Renderer>();

        if (dim != null)
        {
            dimension = dim.ySize;
        }
        else if (rend != null)
        {
            dimension = rend.bounds.size.y;
        }
            return dimension;
    }

    
}
