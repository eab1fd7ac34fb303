using UnityEngine;

public class SChar : MonoBehaviour {


	public GameObject hair1;
	public GameObject hair2;
	public GameObject hair3;

	// Use this for initialization
	void Start () {
	
		// select is set by activeBubble. Any value other than 1, 2 or 3 shows no hair.
		if (AppController.select == 1) {
			hair1.SetActive (true);
		}
		if (AppController.select == 2) {
			hair2.SetActive (true);
		}
		if (AppController.select == 3) {
			hair3.SetActive (true);
		}





	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
