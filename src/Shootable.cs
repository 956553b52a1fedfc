/*
 * Base for components that react when hit, through a single abstract Hit method.
 */
using UnityEngine;

public abstract class Shootable : MonoBehaviour 
{
	public abstract void Hit();
}
