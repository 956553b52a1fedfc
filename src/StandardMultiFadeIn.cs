/*
 * Runs a combined fade-in: Start builds Y, X, size and Z fades, whose constructors at once lower
 * the object, move it to x = 0 and halve its x and y scale. Each frame advances every unfinished
 * fade; once all are done it switches on NormalMotion and Walk if attached, and repeats that every
 * later frame.
 */
using UnityEngine;
using FadeIn;

public class StandardMultiFadeIn : MonoBehaviour
{
	public float yOffSet;
	private FadeType[] fadeIns;
	public float fadeInMultiplier = 1;
	
	void Start ()
	{
		init ();
	}

	void Update ()
	{
		callAllFadeUpdates ();
		startMotionWhenFadesDone ();
	}
	
	private void callAllFadeUpdates(){
		foreach (FadeType fadeIn in fadeIns) {
			updateFade(fadeIn);
		}
	}
	
	private void updateFade(FadeType fadeIn){
		// FadeSize and FadeZ have no guard of their own, so this check is what stops them.
		if (isNotDone(fadeIn)) {
			fadeIn.update ();
		}
	}
	
	private void startMotionWhenFadesDone(){
		if (allFadesDone()) {
			startNormalMovement();
			startWalkMotion ();
		}
	}
	
	private bool allFadesDone(){
		bool returnResult = true;
		foreach (FadeType fadeIn in fadeIns) {
			if(isNotDone(fadeIn)) {
				returnResult = false;
				break;
			}
		}
		return returnResult;
	}
	
	private bool isNotDone(FadeType fadeIn){
		return ! fadeIn.isDone ();
	}
	
	private void startNormalMovement(){
		NormalMotion motion = GetComponent<NormalMotion> ();
		if (motion != null) {
			motion.moveForward = true;
		}
	}
	
	private void startWalkMotion(){
		Walk walk = GetComponent<Walk> ();
		if (walk != null) {
			walk.isWalking = true;
		}
	}
	
	private void init() {
		fadeIns = new FadeType[4];
		fadeIns[0] = FadeIn.FadeTypeFactory.createFadeY (transform);
		fadeIns[1] = FadeIn.FadeTypeFactory.createFadeX (transform);
		fadeIns[2] = FadeIn.FadeTypeFactory.createFadeSize (transform);
		fadeIns[3] = FadeIn.FadeTypeFactory.createFadeZ(transform);
	}
}
