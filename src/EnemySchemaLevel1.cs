/*
 * Fixed enemy schedule. The constructor pushes FutureObjects (tick, row percent, difficulty) from
 * the latest tick to the earliest, so the stack top is always the earliest remaining. Each
 * hasFutureEnemyThisTick call advances an internal counter by one and reports true when the
 * counter equals the top's tick. The caller must then pop with nextFutureEnemy. The counter has
 * already moved on, so an entry left on top would not match again.
 */
using System.Collections.Generic;

public class EnemySchemaLevel1 : EnemyLevelSchema
{

    private Stack<FutureObject> futureEnemies;

    private long countNextTick;
    private long currentTick;
    private long nextEnemyTick;



    public EnemySchemaLevel1()
        : base()
    {
        futureEnemies = new Stack<FutureObject>();
        addFutureEnemy(1420, 100, 87);
        addFutureEnemy(1410, 0, 93);
        addFutureEnemy(1400, 35, 89);
        addFutureEnemy(1380, 78, 75);
        addFutureEnemy(1370, 13, 10);
        addFutureEnemy(1330, 34, 76);
        addFutureEnemy(1320, 56, 45);
        addFutureEnemy(1310, 89, 99);
        addFutureEnemy(1300, 4, 12);

        addFutureEnemy(1080, 78, 75);
        addFutureEnemy(1070, 13, 10);
        addFutureEnemy(1030, 34, 76);
        addFutureEnemy(1020, 56, 45);
        addFutureEnemy(1010, 89, 99);
        addFutureEnemy(1000, 4, 12);

        addFutureEnemy(740, 53, 15);
        addFutureEnemy(720, 35, 25);
        addFutureEnemy(710, 78, 78);
        addFutureEnemy(700, 0, 45);

        addFutureEnemy(495, 50, 25);
        addFutureEnemy(489, 75, 27);
        addFutureEnemy(480, 23, 25);

        addFutureEnemy(250, 100, 10);
        addFutureEnemy(240, 0, 1);

        // Pushed last, so it sits on top and fires on the fourth call, when the counter reads 3.
        addFutureEnemy(3, 45, 10);
        countNextTick = 0;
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
        if(isNotDone()){
            hasEnemy =  futureEnemyAvalible();
        }
        return hasEnemy;
    }

    private bool futureEnemyAvalible()
    {
        // The value before the increment is compared, so the first call checks tick 0.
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

    public bool isLastEnemy(){
        // Also true on an empty stack. A count of 1 means the entry about to be popped is the
        // last.
        if(futureEnemies.Count <= 1){  return true;  }
        return false;
    }

}
