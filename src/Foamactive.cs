using UnityEngine;

public class Foamactive : MonoBehaviour {

	public GameObject foamBtn;
	private Collider2D foamBtnCollider;
	public GameObject arrow;

	// Use this for initialization
	void Start () {
	
		foamBtnCollider = foamBtn.GetComponent<Collider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Sound(){
		if(AppController.VolumeOn){
			audio.Play();
		}
	}

	/// <summary>
	/// Stops the sound, makes the foam button clickable again and shows the hint arrow at a fixed
	/// position.
	/// </summary>
	void Active(){
		audio.Stop();
		foamBtnCollider.enabled = true;
		arrow.transform.position = new Vector3 (4.09f, 0f,0f);
		arrow.SetActive (true);
	}
}
