/*
 * Moves a UI bar vertically and recolours an image to match a BarData percentage, working only on
 * frames where the value changed. Position runs linearly from minY at 0 to maxY at 100. Colour
 * goes from green through yellow to red as the value falls.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeBarAdjuster : MonoBehaviour 
{
	public GameObject progressBar;
	public float maxY, minY;
	public BarData barData;
	public Image colorChangeImage;

	/// <summary>
	/// Starts at 0, so the first redraw happens on the first frame the value differs from 0.
	/// </summary>
	int cachedProgress;
	float barPosition, barTotalDistance;
	Transform barTransform;


	// Use this for initialization
	void Start () 
	{
		barTotalDistance = maxY - minY;
		barTransform = progressBar.transform;
	}

	// Update is called once per frame
	void Update () 
	{
		if(ProgressChanged())
		{
			UpdateBar();
			UpdateBarColor();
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
		// Example: minY -50, maxY 50 and 75 percent give -50 + 100 * 0.75 = 25.
		float percentage = (float)barData.getPercentageFull() / 100;
		float newPosition = barTotalDistance * percentage;
		barPosition = minY +  newPosition;		
	}
	
	void SetBarPosition()
	{
		
		Vector3 temp = barTransform.localPosition;
		// The two-argument Vector3 sets z to 0.
		barTransform.localPosition = new Vector3(temp.x, barPosition);
	}
	
	void UpdateCachedProgress()
	{
		cachedProgress = barData.getPercentageFull();
	}

	void UpdateBarColor()
	{
		byte red = 255;
		byte green = 255;
		int lifePercentage = barData.getPercentageFull ();

		if(lifePercentage > 50)
		{
			// Above 50, green stays full and red falls: 75 gives red 255 * 0.5, truncated to 127,
			// and 100 gives pure green.
			float red_green_percentage =  1 - ((float)(lifePercentage - 50) / 50);
			red = (byte) (255 * red_green_percentage);
		}
		else
		{
			// At or below 50, red stays full and green falls: 25 gives green 127, and 0 gives pure
			// red.
			float red_green_percentage = (float) lifePercentage / 50;
			green = (byte) (255 * red_green_percentage);
		}

		SetColor (red, green, 0);
	}

	void SetColor(byte red, byte green, byte blue)
	{
		// Alpha 150 keeps the image partly transparent.
		colorChangeImage.color = new Color32(red, green, blue, 150);
	}

}
