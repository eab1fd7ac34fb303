/*
 * Toggles a settings panel on each click, alternating the Animator's open and close triggers and
 * playing a click sound when volume is on.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

	private Animator myAnim;
	/// <summary>
	/// Tracks whether the panel was last opened.
	/// </summary>
	private bool clicked;


	// Use this for initialization
	void Start () {
	
		myAnim = GetComponent<Animator> ();

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (this.collider2D) && clicked == false) {

			if(AppController.VolumeOn){
				audio.Play();
			}

			myAnim.SetTrigger("open");
			clicked = true;

		} else if(Utility.isClicked_2D (this.collider2D) && clicked == true){
			if(AppController.VolumeOn){
				audio.Play();
			}
			myAnim.SetTrigger("close");
			clicked = false;
		}


	}
}
