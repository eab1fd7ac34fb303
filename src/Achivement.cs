using UnityEngine;

/// <summary>
/// The "achievement unlocked" popup. It sits on an object named Achivement, and image starts
/// hidden.
/// </summary>
public class Achivement : MonoBehaviour {

	public GameObject image;

	// Where the scene has no popup, nothing shows.
	public static void ActivateImage(){
		GameObject popup = GameObject.Find ("Achivement");
		if (popup != null) {
			popup.GetComponent<Achivement> ().image.SetActive (true);
		}
	}
}
