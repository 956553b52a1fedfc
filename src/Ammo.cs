/*
 * Holds an integer ammo count as a field on its game object.
 */
using UnityEngine;

public class Ammo : MonoBehaviour {

    public int ammo;
}
