/*
 * A forward or back arrow that scrolls the scroller one step through AnimationFromCode and tracks
 * the step in AppController.animAt and scene.
 */
using UnityEngine;

public class NextBack : MonoBehaviour {

	public int next;

	public GameObject scrollerObject;
	private AnimationFromCode animationCode;
	public GameObject other;

	// Use this for initialization
	void Awake () {

		animationCode = scrollerObject.GetComponent<AnimationFromCode> ();
	}
	
	void Start () {
	}

	void Update () {

		if(Utility.isClicked_2D(this.collider2D)){
			Utility.SoundPollInitCall();
			if(next == 1){
				// animAt stays within 0 to 4, so the forward clip reads xPosition up to index 4
				// and the backward one down to index 0.
				if(AppController.animAt < 4){
					// Both arrows' colliders stay off for 0.5 s, the clip's length, so no second
					// step can start mid-slide.
					Invoke("CollEnable",0.5f);
					gameObject.collider2D.enabled = false;
					other.collider2D.enabled = false;

					animationCode.PlayAnimationForward(AppController.animAt);
					AppController.animAt++;
					AppController.scene ++;
				}
			}else{
				if(AppController.animAt > 0){
					Invoke("CollEnable",0.5f);
					gameObject.collider2D.enabled = false;
					other.collider2D.enabled = false;
					
					animationCode.PlayAnimationBackward(AppController.animAt);
					AppController.animAt--;
					AppController.scene--;
				}
			}
		}
	}

	void CollEnable(){

		gameObject.collider2D.enabled = true;
		other.collider2D.enabled = true;

	}
}
