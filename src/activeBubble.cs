/*
 * Selects a character on click: shows bubbleActive over bubble, stores character in
 * AppController.select, which SChar reads in Start to show one of three hair objects, and loads
 * scene 3.
 */
using UnityEngine;

public class activeBubble : MonoBehaviour {

	public GameObject bubbleActive;
	public GameObject bubble;
	private SpriteRenderer bubbleRenderer;
	public int character;
	// Use this for initialization
	void Start () {
		bubbleRenderer = bubble.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (this.collider2D)) {
			Utility.SoundPollInitCall();
			bubbleActive.transform.position = bubbleRenderer.transform.position;
			bubbleActive.SetActive (true);
			AppController.select =   character;
			Application.LoadLevel (3);


		}
	}
}
