/*
 * Slides a UI image horizontally between minX and maxX to match a BarData percentage, redrawing
 * only when the value changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerticalBarAduster : MonoBehaviour 
{
	public Image progressBar;
	public float maxX, minX;
	public BarData barData;

	int cachedProgress;
	float barPosition, barTotalDistance;
	Transform barTransform;

// Use this for initialization
void Start () 
	{
		barTotalDistance = maxX - minX;
		barTransform = progressBar.transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(ProgressChanged())
		{
			UpdateBar();
			// Caching after drawing lets frames with an unchanged value skip the recalculation.
			UpdateCachedProgress();
		}
	}

	bool ProgressChanged()
	{		
		return barData.getPercentageFull() != cachedProgress;
	}

	void UpdateBar()
	{
		CalcNewBarPosition();
		SetBarPosition();
	}

	void CalcNewBarPosition()
	{
		float percentage = (float)barData.getPercentageFull() / 100;
		float newPosition = barTotalDistance * percentage;
		// Example: minX 0, maxX 200 and 40 percent put the bar at 80.
		barPosition = minX +  newPosition;		
	}

	void SetBarPosition()
	{

		Vector3 temp = barTransform.localPosition;
		// Sets only x and keeps y; the two-argument Vector3 sets z to 0.
		barTransform.localPosition = new Vector3(barPosition, temp.y);
	}

	void UpdateCachedProgress()
	{
		cachedProgress = barData.getPercentageFull();
	}
}
