/*
 * Wave-based schedule held in a first-in-first-out queue. Waves are added in time order, each
 * starting waveDelayTime ticks after the previous wave's end. The currentTicks field carries that
 * end from one wave to the next. Each wave's enemies get a random row from 0 to 99 and a
 * difficulty below the maximum, and are enqueued earliest first, so the queue head is always the
 * next due. Each hasFutureEnemyThisTick call steps a counter and is true when it equals the head's
 * tick. The caller then dequeues the head with nextFutureEnemy.
 */
using System.Collections.Generic;

public class EnemySchemaLevel6 : EnemyLevelSchema
{

    private Queue<FutureObject> futureEnemies;

    private long countNextTick;
    private long currentTick;
    private long nextEnemyTick;

    private System.Random random;


    private long currentTicks;
    /// <summary>
    /// The gap between one wave's end tick and the next wave's first enemy.
    /// </summary>
    private int waveDelayTime = 100;
    private  byte defaultMaxDifficulty = 100;
    private  byte defaultTickSpeed = 20;

    public EnemySchemaLevel6()
        : base()
    {
        futureEnemies = new Queue<FutureObject>();
        random = new System.Random();

        //Wave 1
        SimpleAddGroupTrain(5);


        //Wave 2
        SimpleAddGroupTrain(4);

        //Wave 3
        SimpleAddGroupTrain(9);

        //Wave 4
        SimpleAddGroupTrain(13);
        //Wave 5
        SimpleAddGroupTrain(13);
        //Wave 6
        SimpleAddGroupTrain(14);
        //Wave 7
        SimpleAddGroupTrain(10);

        //Wave 8
        SimpleAddGroupTrain(20);
        //Wave 9
        SimpleAddGroupTrain(20);
        //Wave 10
        SimpleAddGroupTrain(18);

        //Wave 11
        SimpleAddGroupTrain(20);
        //Wave 12
        SimpleAddGroupTrain(3, 60);

        countNextTick = 0;
    }

    //Overload Funktions serve for a better user experience.
    private void SimpleAddGroupTrain(int numberOfEnimies)
    {
        // Shorter overloads fill in defaultTickSpeed (20) and defaultMaxDifficulty (100) before
        // reaching the full form.
        SimpleAddGroupTrain(numberOfEnimies, defaultTickSpeed);
    }

    private void SimpleAddGroupTrain(int numberOfEnemies, int tickSpeed)
    {
        SimpleAddGroupTrain(numberOfEnemies, defaultMaxDifficulty, tickSpeed);
    }

    private void SimpleAddGroupTrain(int numberOfEnemies, byte maxDifficulty, int tickSpeed)
    {
        // currentTicks starts at 0 and is replaced by each wave's end tick. The constructor's call
        // order therefore fixes the wave order.
        currentTicks = AddGroupTrain(currentTicks, waveDelayTime, numberOfEnemies, maxDifficulty, tickSpeed);
    }





    /// <summary>
    /// Wave 1 with 5 enemies at spacing 20 starts at 0 + 100 and spawns at ticks 100, 120 … 180,
    /// then returns 200. Wave 2 with 4 enemies starts at 300 and returns 380.
    /// </summary>
    private long AddGroupTrain(long lastWaveTick, int delay, int numberOfEnemies, byte maxDifficulty, int tickSpeed)
    {
        AddGroupOfFutureEnemys(lastWaveTick + delay, numberOfEnemies, maxDifficulty, tickSpeed);
        // The returned end is one spacing past the last enemy, since enemies sit at start + j ×
        // spacing for j below the count. The next wave therefore always begins later than this one
        // ends.
        return lastWaveTick + delay + (numberOfEnemies * tickSpeed);
    }

    private void AddGroupOfFutureEnemys(long startingTick, int numberOfEnemies, byte maxDifficulty, int tickSpread)
    {
        FutureObject[] tempFutureEnemies = new FutureObject[numberOfEnemies];
        for (int j = 0; j < numberOfEnemies; j++)
        {
            long timeInTicks = startingTick + (j * tickSpread);
            byte row = RandomByte(100);
            byte difficulty = RandomByte(maxDifficulty);
            FutureObject enemyJ = new FutureObject(timeInTicks, row, difficulty);
            tempFutureEnemies[j] = enemyJ;
        }
        AddFutureEnemiesArray(tempFutureEnemies);
    }

    private void AddFutureEnemiesArray(FutureObject[] tempFutureEnemies)
    {
        // Forward order enqueues the earliest tick first, matching the queue's first-in-first-out
        // removal.
        for (int j = 0; j < (tempFutureEnemies.Length); j++)
        {
            addFutureEnemy(tempFutureEnemies[j]);
        }
    }



    private void AddFutureEnemiesReverseArray(FutureObject[] tempFutureEnemies)
    {
        for (int j = (tempFutureEnemies.Length - 1); j >= 0; j--)
        {
            addFutureEnemy(tempFutureEnemies[j]);
        }
    }

    private byte RandomByte(byte max)
    {
        return (byte)random.Next(0, max);
    }

    private void addFutureEnemy(FutureObject futureObject)
    {
        futureEnemies.Enqueue(futureObject);
    }

    private void addFutureEnemy(long timeInTicks, byte rowLocation, byte difficulty)
    {
        futureEnemies.Enqueue(new FutureObject(timeInTicks, rowLocation, difficulty));
    }

    public FutureObject nextFutureEnemy()
    {
        // Removes the head, which is the entry hasFutureEnemyThisTick just matched.
        return futureEnemies.Dequeue();
    }

    public bool hasFutureEnemyThisTick()
    {
        bool hasEnemy = false;
        if (isNotDone())
        {
            hasEnemy = futureEnemyAvalible();
        }
        return hasEnemy;
    }

    private bool futureEnemyAvalible()
    {
        currentTick = countNextTick;
        countNextTick++;
        if (currentTick == tickNextEnemyIsOn())
        {
            return true;
        }
        return false;
    }

    private long tickNextEnemyIsOn()
    {
        return futureEnemies.Peek().timeInTicks;
    }

    private bool isNotDone() { return !isDone(); }

    public bool isDone()
    {
        if (futureEnemies.Count == 0) { return true; }
        return false;
    }

    public bool isLastEnemy()
    {
        if (futureEnemies.Count <= 1) { return true; }
        return false;
    }


}
