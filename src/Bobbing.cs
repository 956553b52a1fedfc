/*
 * Moves its object up or down by bobbingHeight every frame, and reverses direction each time a
 * frame counter passes bobbingLengthInTicks.
 */
using UnityEngine;

public class Bobbing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}

    private int count;
    public float bobbingHeight = 0.01f;
    public int bobbingLengthInTicks = 20;
    private bool goingDown = true;

	// Update is called once per frame
	void Update () {
        correctDirection();
        if (goingDown)
        {
            moveDown();
        }
        else
        {
            moveUp();
        }      
	}

    private void correctDirection()
    {
        count++;
        // The counter starts at 0, so the first swing lasts 20 frames. Every later swing lasts 21
        // frames, which is 21 × 0.01 = 0.21 units with the defaults. Steps are per frame and are
        // not scaled by frame time.
        if(count > bobbingLengthInTicks)
        {
            goingDown = flipBool(goingDown);
            count = 0;
        }
    }

    private bool flipBool(bool boolIn)
    {
        return (!boolIn);
    }

    private void moveDown()
    {
        move(-bobbingHeight);
    }

    private void moveUp()
    {
        move(bobbingHeight);
    }

    private void move(float move)
    {
        transform.position += new Vector3(0, move, 0);
    }
}
