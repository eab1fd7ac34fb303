/*
 * Count raises a counter, and once Update sees it reach 2 it ends the drinking animation, triggers
 * the lips, shows cup and hides this object. StartDrink plays the attached audio only while
 * AppController.VolumeOn is set.
 */
using UnityEngine;

public class cupAnim : MonoBehaviour {

public GameObject cup;
	private int counter; 
	private Animator myAnim;
	private SpriteRenderer myRenderer;
	public GameObject lips;
	private Animator lipsAnim;

    void Start () 
    {
		myAnim = GetComponent<Animator>();
		myRenderer = GetComponent<SpriteRenderer> ();
		lipsAnim = lips.GetComponent<Animator> ();
	}
	void Update () 
    {
		if (counter == 2) 
        {
			myAnim.SetTrigger("end");
			lipsAnim.SetTrigger("done");
			cup.SetActive(true);
			// Reset before deactivation so the sequence starts from zero when the object is shown
			// again.
			counter = 0;
			myRenderer.color = new Color(255f, 255f, 255f, 0.5f);
			this.gameObject.SetActive(false);
		}
	}
	void StartDrink(){
		if (AppController.VolumeOn) 
        {
			audio.Play ();
		}
	}
   
	void Count () 
    {
		 counter ++;
	}
}
