/*
 * Activates next once AppController.bearcount equals 6, checked every frame.
 */
using UnityEngine;

public class active : MonoBehaviour {

	public GameObject next;
	
void Start ()
    {
		
	}

	void Update ()
   {
		if(AppController.bearcount == 6){

			next.SetActive(true);
		}
	}
}
