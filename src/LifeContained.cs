/*
 * Stores a single public life amount, 25 by default, for other components to read.
 */
using UnityEngine;

public class LifeContained : MonoBehaviour
{
	public int life = 25;
}
