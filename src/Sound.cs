/*
 * A toggle button: with on set to 0 it switches AppController.VolumeOn, and with 1 it switches
 * MusicOn and starts or stops this object's music. The displayed sprite holds the state, so Start
 * must show Off when the setting is already off.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	public Sprite On;
	public Sprite Off;
	private SpriteRenderer spriteRender;
	public int on;

	private Animator anim;


	void Awake(){
		spriteRender = GetComponent<SpriteRenderer>();
		anim = GetComponent<Animator>();
	}
	void Start () {
		if (on == 0 && AppController.VolumeOn == false) {
			spriteRender.sprite = Off;
		}
		if(on==1){
			if(AppController.MusicOn){
				audio.Play ();
			}
			if(AppController.MusicOn == false){
				spriteRender.sprite = Off;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (this.collider2D) && !AppController.isDialogue) {

			anim.SetTrigger ("clicked");




			if (on == 0) {
				// The current sprite decides the direction: showing On means the setting is turned
				// off.
				if (spriteRender.sprite == On) {
					spriteRender.sprite = Off;
					AppController.VolumeOn = false;
				} else {
					spriteRender.sprite = On;
					AppController.VolumeOn = true;
			
				}
			}
			if (on == 1) {
				if (spriteRender.sprite == On) {
					spriteRender.sprite = Off;
					AppController.MusicOn = false;
					audio.Stop ();
				} else {
					spriteRender.sprite = On;
					AppController.MusicOn = true;
					if(AppController.MusicOn == true){
						audio.Play ();
					}
					
				}
			}
		}
	}
}
