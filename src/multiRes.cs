/*
 * Forces the main camera to a 16:9 aspect ratio when the scene starts.
 */
using UnityEngine;

public class multiRes : MonoBehaviour {
	
	void Start () {
		
		Camera.main.aspect = 16f/9f;
	}
	
	void Update () {

	}
}
