/*
 * Randomised schedule of six groups of ten enemies, each with a random row from 0 to 99 and a
 * difficulty from 0 to 99. Spacing widens toward the start of the level, from 70 ticks down to 20.
 * Groups are added latest first, and each is pushed in reverse, so the earliest tick is always the
 * stack top. Each poll steps a counter; a true result requires the caller to pop.
 */
using System.Collections.Generic;

public class EnemySchemaLevel4 : EnemyLevelSchema
{

    private Stack<FutureObject> futureEnemies;

    private long countNextTick;
    private long currentTick;
    private long nextEnemyTick;

    private System.Random random;

    public EnemySchemaLevel4()
        : base()
    {
        futureEnemies = new Stack<FutureObject>();
        random = new System.Random();

        // Ticks 2350 to 2530 in steps of 20. The end of each group stays below the start of the
        // later one; for example, the group at 2100 ends at 2280.
        AddGroupOfFutureEnemys(2350, 10, 100, 20);
        AddGroupOfFutureEnemys(2100, 10, 100, 20);
        AddGroupOfFutureEnemys(1740, 10, 100, 30);
        AddGroupOfFutureEnemys(1300, 10, 100, 40);
        AddGroupOfFutureEnemys(750, 10, 100, 50);
        // Starts at tick 0, so the very first poll, with the counter at 0, spawns an enemy. Its
        // ten ticks run from 0 to 630.
        AddGroupOfFutureEnemys(000, 10, 100, 70);

        countNextTick = 0;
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
        AddFutureEnemiesReverseArray(tempFutureEnemies);
    }

    private void AddFutureEnemiesReverseArray(FutureObject[] tempFutureEnemies)
    {
        // Pushing backwards keeps the group's earliest tick on top of the stack.
        for (int j = (tempFutureEnemies.Length - 1); j >= 0; j--)
        {
            addFutureEnemy(tempFutureEnemies[j]);
        }
    }

    private byte RandomByte(byte max)
    {
        // Next excludes its upper bound, so a maximum of 100 gives 0 to 99.
        return (byte)random.Next(0, max);
    }

    private void addFutureEnemy(FutureObject futureObject)
    {
        futureEnemies.Push(futureObject);
    }

    private void addFutureEnemy(long timeInTicks, byte rowLocation, byte difficulty)
    {
        futureEnemies.Push(new FutureObject(timeInTicks, rowLocation, difficulty));
    }

    public FutureObject nextFutureEnemy()
    {
        return futureEnemies.Pop();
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
