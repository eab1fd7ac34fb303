/*
 * Lets the player drag this object by touch to fade out three water sprites. On each frame it
 * overlaps a water collider, that sprite's alpha drops by 0.03. On release it snaps back to its
 * start position, and once all three alphas reach zero it activates next and hides itself.
 */
using UnityEngine;

public class Drag : MonoBehaviour {

	


	private Vector2 offset;
	private bool detected;
	private Vector3 initialPosition;


	public GameObject water1;
	public GameObject water2;
	public GameObject water3;
	private SpriteRenderer water1Spr;
	private SpriteRenderer water2Spr;
	private SpriteRenderer water3Spr;
	private Color water1Color;
	private Color water2Color;
	private Color water3Color;
	public GameObject next;
	
	
	
	void Awake(){
		
		//assign the variables
		water1Spr = water1.GetComponent<SpriteRenderer>();
		water2Spr = water2.GetComponent<SpriteRenderer>();
		water3Spr = water3.GetComponent<SpriteRenderer>();
		
		// Working copies of each sprite's starting colour; only their alpha is changed and written
		// back.
		water1Color = new Color (water1Spr.color.r, water1Spr.color.g, water1Spr.color.b,water1Spr.color.a);
		water2Color = new Color (water2Spr.color.r, water2Spr.color.g, water2Spr.color.b,water2Spr.color.a);
		water3Color = new Color (water3Spr.color.r, water3Spr.color.g, water3Spr.color.b,water3Spr.color.a);
		
	}
	


	// Use this for initialization
	void Start () {
	
		initialPosition = transform.position;

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isTouched ()) {
			
			// Dragging starts only when the touch begins on this collider; offset keeps the grab
			// point so the object does not jump to the finger.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2())) {
				
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
				
				detected = true;
				
			}
			
			if (detected) {
				transform.position = new Vector3( Utility.getPositionVector2().x  + offset.x, Utility.getPositionVector2().y + offset.y ,0);
				if (collider2D.bounds.Intersects(water1.collider2D.bounds)){
					// The sound restarts whenever it is not playing while over water1, and stops
					// as soon as that overlap ends, whatever the other two do.
					if(AppController.VolumeOn && !audio.isPlaying){
						audio.Play();
					}

					
					// Alpha can end slightly below zero: from 1.0 it takes 34 frames of overlap,
					// ending near -0.02, which still meets the <= 0 check on release.
					if(water1Color.a > 0.0f){
						water1Color.a -= 0.03f;
						
						water1Spr.color = water1Color;
					}
					
					
				}else{
					audio.Stop();
				}
				
		
				
				if (collider2D.bounds.Intersects(water2.collider2D.bounds)){
					
					if(water2Color.a > 0.0f){
						water2Color.a -= 0.03f;
						
						water2Spr.color = water2Color;
					}
					
					
				}
				
				if (collider2D.bounds.Intersects(water3.collider2D.bounds)){
					
					if(water3Color.a > 0.0f){
						water3Color.a -= 0.03f;
						
						water3Spr.color = water3Color;
					}
					
				}
			}
			
			
			
			
			
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
				audio.Stop();
				detected = false;
				// The finish check runs only on release, so next appears after the stroke that
				// clears the last water ends.
				if(water1Color.a <= 0.0f&&water2Color.a <= 0.0f&& water3Color.a <= 0.0f){
					transform.position = initialPosition;
					next.SetActive(true);
					gameObject.SetActive(false);
				}else{
					transform.position = initialPosition;
				}
				
			} 

			
		}
	}
}
