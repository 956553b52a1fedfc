/*
 * Turns a scheduled FutureObject into spawn choices. Its intensityInPercent picks a prefab by
 * splitting 0–100 into equal integer bands, one per prefab in array order. Its
 * rowLocationInPercent becomes an x offset centred on the path width supplied by the caller.
 */
using UnityEngine;


public class FutureEnemyConversion {

    private GameObject[] enemies;

    FutureEnemyConversionXPosition futureEnemyConversionXPosition = new FutureEnemyConversionXPosition();

    private byte difficultyIncrement;
    private byte max;

    public FutureEnemyConversion(GameObject[] enemies){
        this.enemies = enemies;
        max = 100;
        setIncrements();
    }

    private void setIncrements(){
        // Integer division, so 3 prefabs give bands of 33. An empty array throws
        // DivideByZeroException here.
        difficultyIncrement = (byte) (max / enemies.Length);
    }


    public GameObject getEnemyFromFutureEnemy(FutureObject futureEnemy){
        byte enemyDifficulty = futureEnemy.intensityInPercent;
        byte enemyIndex = difficultyTierOf(enemyDifficulty);
        return enemies[enemyIndex];
    }

    /// <summary>
    /// Walks cumulative band limits, which are 33, 66 and 99 for 3 prefabs. Difficulty 50 gives
    /// index 1 and 0 gives index 0. Anything above the final limit, such as 100, falls back to the
    /// last index.
    /// </summary>
    private byte difficultyTierOf(byte difficulty){
        byte enemyIndex = (byte)(enemies.Length - 1);
        byte differenceDepth = 0;
        for(byte j = 0; j < enemies.Length; j++){
            differenceDepth += difficultyIncrement;
            if(difficulty <= differenceDepth){
                enemyIndex = j;
                break;
            }
        }
        return enemyIndex;
    }

    public float getEnemyXPosition(FutureObject futureEnemy, float pathSize, GameObject enemy)
    {
        return futureEnemyConversionXPosition.Convert(futureEnemy, pathSize, enemy);
    }





}

public class FutureEnemyConversionXPosition
{
    /// <summary>
    /// Both fields are overwritten on every Convert call, so nothing from one enemy carries over to
    /// the next.
    /// </summary>
    private byte pathLocationInPercentage;
    private float pathSize;

    public FutureEnemyConversionXPosition() { }

    public float Convert(FutureObject futureEnemy, float pathSize, GameObject gameObject)
    {
        pathLocationInPercentage = futureEnemy.rowLocationInPercent;
        this.pathSize = pathSize;
        return XLocation();
    }


    private float SizeFromRenderer(Renderer renderer)
    {
        return renderer.bounds.size.x;
    }

    private float SizeFromDimension(Dimensions dimenstion)
    {
        return dimenstion.xSize;
    }

    /// <summary>
    /// Maps 0–100 percent onto the range from −half to +half the path. With pathSize 10, row 75
    /// gives 7.5 − 5 = 2.5, row 0 gives −5 and row 100 gives 5.
    /// </summary>
    private float XLocation()
    {
        float locationInFraction = pathLocationInPercentage * 0.01f;
        float xLocation = pathSize * locationInFraction;
        xLocation = CenterPath(xLocation);
        return xLocation;
    }


    private float CenterPath(float length)
    {
        float halfPath = pathSize / 2;
        return length - halfPath;
    }
}
