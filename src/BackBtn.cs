/*
 * Handles the Escape key while no dialogue is open, stepping back one scene by build index, with
 * special cases for scenes 1 and 6.
 */
using UnityEngine;

public class BackBtn : MonoBehaviour {

	public int currentScene;

	public GameObject rateusDialouge ;
	public GameObject menu ;
	public GameObject Quit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape) && AppController.isDialogue == false){
			if(currentScene == 1){
				if(AppController.isRated == 0){
					rateusDialouge.SetActive(true);
					menu.SetActive(false);
				}else{
					menu.SetActive(false);
					Quit.SetActive(true);
				}
			}else  if(currentScene == 6){
				Application.LoadLevel(1);
			}else{

				// Decrements the field before loading; for example, currentScene 4 loads level 3.
				Application.LoadLevel(currentScene-=1);

			}
		}
	
	}
}
