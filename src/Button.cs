using UnityEngine;

public class Button : MonoBehaviour {

	public GameObject brush;
	public GameObject arrow;

	// Use this for initialization
	void Start () {
		// The hint arrow appears after 2.8 s unless a click comes first. A click hides it and shows
		// the brush.
		Invoke ("arrowActive", 2.8f);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (collider2D)) {
			Utility.SoundPollInitCall();
			brush.SetActive (true);
			arrow.SetActive(false);
			CancelInvoke ("arrowActive");
		}
	}

	void arrowActive(){
		arrow.SetActive (true);
	}
}
