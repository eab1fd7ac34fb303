/*
 * When its 2D collider is clicked, calls Utility.SoundPollInitCall, passes buttons to
 * AppController.CollidersOff and hides the dialogue.
 */
using UnityEngine;

public class exitDialogue : MonoBehaviour {
	
	public GameObject dialogue;
	public GameObject[] buttons;
	
	void Start () {

	}
	
	void Update () {
		if(Utility.isClicked_2D(collider2D)){			
			Utility.SoundPollInitCall();
			AppController.CollidersOff(buttons,true);
			dialogue.SetActive(false);
		}
	}
}
