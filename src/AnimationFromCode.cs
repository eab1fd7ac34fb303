/*
 * Slides this object along local x between entries of xPosition by building a half-second linear
 * clip at runtime; NextBack passes AppController.animAt as the index, and Awake zeroes two
 * AppController counters when the scene loads.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class AnimationFromCode : MonoBehaviour {

	public float[] xPosition;

	// Use this for initialization
	void Awake () {

		AppController.chocolate = 0;
		AppController.bearcount = 0;
	}
	
	void Start () {
	
	}

	void Update(){
	}


	
	public void PlayAnimationForward(int animationNo)
	{
		// The curve runs from xPosition[animationNo] to the next entry over 0.5 s, so animationNo
		// + 1 must be a valid index.
		AnimationCurve curve = AnimationCurve.Linear( 0.0f , xPosition[animationNo], 0.5f, xPosition[animationNo+1]) ;
		
		AnimationClip clip = new AnimationClip();
		
		clip.SetCurve("", typeof(Transform), "localPosition.x", curve);
		
		animation.AddClip(clip, "test");
		
		animation.Play("test");
	}
	
	
	public void PlayAnimationBackward(int animationNo)
	{
		
		AnimationCurve curve = AnimationCurve.Linear( 0.0f , xPosition[animationNo],0.5f, xPosition[animationNo - 1]) ;
		
		AnimationClip clip = new AnimationClip();
		
		clip.SetCurve("", typeof(Transform), "localPosition.x", curve);
		
		animation.AddClip(clip, "test");
		
		animation.Play("test");
	}


}
