using UnityEngine;

public class Next : MonoBehaviour {



	// Use this for initialization
	void Awake () {
	
		// The first launch stores 5 unlocked levels. Later launches read the saved count back.
		if(!PlayerPrefs.HasKey("levelsunlocked")){
			PlayerPrefs.SetInt("levelsunlocked",5);
			AppController.levellocked = 5;
		}else{
			AppController.levellocked = PlayerPrefs.GetInt("levelsunlocked");
		}
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LevelChange(){
		Application.LoadLevel (1);
	}
}
