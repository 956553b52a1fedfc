/*
 * Holds explicit x and y sizes; CreateEnemies prefers ySize over renderer bounds.
 */
using UnityEngine;

public class Dimensions : MonoBehaviour {

    public float xSize;
    public float ySize;


}
