/*
 * Scatters scenery beside the path. Each frame a random roll, scaled by game speed, may spawn one
 * randomly chosen prefab on a random side. The clone is placed at a random margin from the centre
 * and shifted further by a margin its ScenicObject reports. It is then raised by half the prefab's
 * renderer height, pushed to the spawn depth and parented here. Half the time it is also turned
 * 180° about the vertical axis.
 */
using UnityEngine;

public class CreateScenicObjects : MonoBehaviour {

	
    private GameParameters gameParameters;
    public GameObject[] scenicObjects;
    public bool randomObjects;

    public float newObjectAppearancePercentage;

    public float rightInsideMargin;
    public float rightOutsideMargin;
    public float leftInsideMargin;
    public float leftOutsideMargin;

	// Use this for initialization
	void Start () {
        gameParameters = GameObject.Find("GameManager").GetComponent<GameParameters>();
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(isNewScenicObjectNeeded()){
            createScenicObject();
        }
	}

    private bool isNewScenicObjectNeeded(){
        bool val = false;
        // For example, 0.02 × gameSpeed 1.5 gives 0.03, so about 3% of frames spawn an object. A
        // product of 1 or more spawns every frame.
        float scale = newObjectAppearancePercentage * gameParameters.gameSpeed;
        float random = Random.Range(0.0f, 1.0f);
        if(scale >= random){
            val = true;
        }
        return val;
    }

    private void createScenicObject(){
        bool isRight = randomBool();
        bool isLeft = !isRight;
        if (isRight)
        {
            createObjectRight();
        }
        else if (isLeft)
        {
            createObjectLeft();
        }
    }

    private void createObjectRight(){
        // The right side negates its margin so the object lands at negative x; the left side uses
        // its margin as drawn. The extra offset comes from getleftXMargin here and from
        // getRightXMargin on the left side.
        float xMargin = Random.Range(rightInsideMargin, rightOutsideMargin);
        GameObject obj = createObject(randomObject(), xMargin * (-1));
        offsetX(obj, leftXPos(obj));
    }

    private void createObjectLeft(){
        float xMargin = Random.Range(leftInsideMargin, leftOutsideMargin);
        GameObject obj = createObject(randomObject(), xMargin);
        offsetX(obj, rightXPos(obj));
    }


    private GameObject createObject(GameObject obj, float x){
        GameObject newClone = (GameObject) Instantiate(obj);
        // Position is added to the prefab's own position. The height uses the prefab passed in,
        // not the clone.
        newClone.transform.position += new Vector3(x, yFromHeight(obj), gameParameters.spawnZPos);
        newClone.transform.parent = this.transform;
        randomYFlip(newClone);
        return newClone;
    }



    private void randomYFlip(GameObject obj){
        if(randomBool()){
            flipY(obj);
        }
    }

    private void flipY(GameObject obj){
        obj.transform.Rotate(Vector3.up, 180);
    }

    private float leftXPos(GameObject obj){
        ScenicObject scenicN = obj.GetComponent<ScenicObject>();
        return scenicN.getleftXMargin();
    }

    private float rightXPos(GameObject obj){
        ScenicObject scenicN = obj.GetComponent<ScenicObject>();
        return scenicN.getRightXMargin();
    }

    private void offsetX(GameObject obj, float x)
    {
        obj.transform.position += new Vector3(x, 0, 0);
    }

    /// <summary>
    /// Reads the legacy renderer property of the object given, so that object needs a Renderer.
    /// </summary>
    private float yFromHeight(GameObject gObj){
        return gObj.renderer.bounds.size.y / 2;
    }

    private GameObject randomObject(){
        // The integer overload excludes its upper bound, so every index from 0 to Length − 1 can
        // be chosen.
        int randomIndex = Random.Range(0, scenicObjects.Length);
        return scenicObjects[randomIndex];
    }

    private bool randomBool(){
        bool val = false;
        // Only values above 1 out of the range 0–2 give true, which happens about half the time.
        float random = Random.Range(0.0f, 2.0f);
        if(random > 1){
            val = true;
        }
        return val;
    }



}
