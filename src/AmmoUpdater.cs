using UnityEngine;
using UnityEngine.UI;

public class AmmoUpdater : MonoBehaviour {

    public Ammo ammo;
    public Text text;

    private int cachedAmmo;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (cachedAmmo != ammo.ammo)
        {
            cachedAmmo = ammo.ammo;
            text.text = "x" + ammo.ammo;
        }
    }
}
