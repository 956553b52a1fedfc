using UnityEngine;


public class UpHillMotion : MonoBehaviour {
	
	public UpHillMotion() {
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
