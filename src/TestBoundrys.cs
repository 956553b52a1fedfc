using UnityEngine;

public class TestBoundrys : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print ("Debug-TestBoundrys Y: " + renderer.bounds.size.y);
		print ("Debug-TestBoundrys X: " + renderer.bounds.size.x);
		print ("Debug-TestBoundrys Z: " + renderer.bounds.size.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
