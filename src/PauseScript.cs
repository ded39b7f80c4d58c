/*
 * Escape freezes time and releases the cursor, and OnGUI then shows two buttons. Both restore
 * normal time: one loads scene 0, the other resumes play.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public bool pause = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(CFInput.GetKeyDown(KeyCode.Escape)){
			pause = true;
			Time.timeScale = 0;
			Screen.lockCursor = false;
		}
	}

	void OnGUI(){
		if (pause) {
			if(GUI.Button (new Rect((Screen.width / 20), (Screen.height / 4), (Screen.width / 3), (Screen.height / 4) ), "Main Menu" ) ){
				// The time scale persists across scene loads, so the menu would otherwise start
				// frozen.
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}
			if(GUI.Button (new Rect((Screen.width / 1.75f), (Screen.height / 4), (Screen.width / 3), (Screen.height / 4) ), "Return" ) ){
				Time.timeScale = 1;
				pause = false;
			}
		}
	}
}
