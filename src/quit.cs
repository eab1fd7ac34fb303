/*
 * Calls Utility.SoundPollInitCall and quits the application when its 2D collider is clicked.
 */
using UnityEngine;

public class quit : MonoBehaviour {
	void Start () {

	}

	void Update () {
		if(Utility.isClicked_2D(collider2D)){
			Utility.SoundPollInitCall();
			Application.Quit();
		}
	}
}
