/*
 * Holds an ammo count on its game object, starting at 6.
 */
using UnityEngine;

public class AmmoContained : MonoBehaviour {

    public int ammo = 6;
}
