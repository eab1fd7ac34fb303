/*
 * Turns this sprite into a camera button. A single touch that begins on its 2D collider hides the
 * sprite and saves a numbered PNG screenshot into a DCIM folder. Two seconds later it may play a
 * sound, shows the sprite again and asks an Android helper class to refresh the gallery for that
 * file. The running number is kept in PlayerPrefs under "ScreenShot", so file names keep counting
 * up across sessions.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ClickCamera : MonoBehaviour {

	#region Vars
		/// <summary>
		/// Base of each file name: with screenShotNumber 3 the file becomes "SuperBabySitter3.png".
		/// </summary>
		private string screenShotName = "SuperBabySitter";
		
		private Vector3 touchPosition3;
		private Vector2 touchPosition2;
		/// <summary>
		/// Set when a capture starts and cleared only at the end of GalleryUpdateRoutine, so
		/// touches during the two-second wait start no second capture.
		/// </summary>
		private bool detected;
		
		private SpriteRenderer selfRenderer;
		
		
		private int screenShotNumber;
		private string ssName;
		
		// Gallery Update
		private AndroidJavaObject playerActivityContext;
		private AndroidJavaObject gallery;
	#endregion
	
	#region MonoBehaviour Functions
		void Awake(){
			selfRenderer = GetComponent<SpriteRenderer>();
	
			// Set up the Android Gallery Update
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			playerActivityContext = jc.GetStatic<AndroidJavaObject>("currentActivity");
			gallery = new AndroidJavaObject("com.garvavex.galleryupdate.GalleryUpdate");
			
			// check and save the screenshot number
			if(!PlayerPrefs.HasKey("ScreenShot")){
				// On first run this stores the default of zero, so later runs find the key and
				// read it back.
				PlayerPrefs.SetInt("ScreenShot", screenShotNumber);
				PlayerPrefs.Save();
			}else{
				screenShotNumber = PlayerPrefs.GetInt("ScreenShot");
			}
			
			// Create the Folder
			CreateFolder();
		}
	
		void Update () {
			if(Input.touchCount == 1){
				if (Input.GetTouch(0).phase == TouchPhase.Began){
					touchPosition3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					touchPosition2 = new Vector2(touchPosition3.x, touchPosition3.y);
					// Proceeds only when the collider under the touch point is this object's own
					// collider and no capture is pending.
					if(collider2D == Physics2D.OverlapPoint(touchPosition2) && !detected){
						detected = true;
						// Hides the sprite before the capture, so the button itself should not
						// appear in the screenshot.
						Buttons(false);
						
						// Take the Screen Shot and Update Gallery
						ssName = screenShotName + screenShotNumber + ".png";
						
						Debug.Log("Camera Clicked " + ssName);
						
						// Write to the DCIM folder
						Application.CaptureScreenshot("/../../../../DCIM/SuperBabySitter/" + ssName);
						
						// Refresh Gallery
						GalleryUpdate();
						
						// Update the screenshot number and save
						screenShotNumber++;
						// The number is bumped right away, but ssName still holds the name just
						// used, and the delayed refresh reads ssName.
						PlayerPrefs.SetInt("ScreenShot", screenShotNumber);
						PlayerPrefs.Save();
					}
				}
			}
		}
	#endregion
	
	#region Functions
		void GalleryUpdate(){
			StartCoroutine(GalleryUpdateRoutine());
		}
		IEnumerator GalleryUpdateRoutine(){
			// Keeps the button hidden and new captures blocked for two seconds before restoring it
			// and refreshing the gallery.
			yield return new WaitForSeconds(2.0f);
			
			// Play the sound
			if(AppController.VolumeOn)
				audio.Play();
				
			// Enable buttons
			Buttons(true);
			detected = false;
			
			Debug.Log(Directory.GetFiles(Application.persistentDataPath + "/../../../../DCIM/SuperBabySitter/").Length);
			
			// Hands the current activity and the full path of the file just saved to the helper's
			// static GalleryRefresh.
			gallery.CallStatic("GalleryRefresh",playerActivityContext,Application.persistentDataPath + "/../../../../DCIM/SuperBabySitter/" + ssName);
		}
	
		void CreateFolder(){
			// Create the Folder for Screenshots
			if(Directory.Exists(Application.persistentDataPath + "/../../../../DCIM/SuperBabySitter")){
				Debug.Log("That path exists already.");
				return;
			}
			// Try to create the directory.
			Directory.CreateDirectory(Application.persistentDataPath +"/../../../../DCIM/SuperBabySitter");
		}
		
		void Buttons(bool show){
			// Toggles only the renderer; the collider stays active, so detected is what blocks
			// repeat touches.
			selfRenderer.enabled = show;
		}
	#endregion
}
