/*
 * Watches for every "Flesh"-tagged object to be gone, then runs a timed win sequence each frame.
 * ChangeLevel waits 3 seconds, then fades in fadeTexture through OnGUI while saving progress, and
 * 3 seconds after the fade starts loads the chooser scene, or "Slide1" when isLast is set.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public bool isLast = false;
	public GameObject player;
	public Texture2D fadeTexture;
	int enemy;
	public int levelNumber;
	bool tempReturn;
	float tempTime;
	int nextLevel;
	float time;
	float timeNow;
	bool oneShot;
	float alphaLerp;

	void Update(){

		nextLevel = levelNumber + 1;
		timeNow = Time.time;
		enemy = GameObject.FindGameObjectsWithTag ("Flesh").Length;
		if (enemy < 1) {
			ChangeLevel();	
		}
	}

	void OnGUI(){
		if (oneShot) {
			GUI.color = new Color(1f,1f,1f,alphaLerp );
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
		}
	}

	void ChangeLevel(){
		if (!tempReturn) {
						// tempReturn latches the first frame with no enemies, so the 3-second
						// delay counts from that moment rather than restarting.
						tempTime = Time.time;
						tempReturn = true;
				}
		if (Time.time - tempTime > 3) {
			alphaLerp = Mathf.Lerp (alphaLerp, 1f, 10 * Time.deltaTime);
			if (!oneShot){
				// timeNow was set from Time.time this same frame, so time marks when the fade
				// began, and oneShot also tells OnGUI to start drawing.
				time = timeNow;
				oneShot = true;
			}
			Debug.Log("won");
			if (levelNumber <= PlayerPrefs.GetInt ("level")) {
				PlayerPrefs.SetInt("level", nextLevel);
			}
			if (Time.time - time> 3){
				if (!isLast){
					Application.LoadLevel ("LevelChooseScene");
				}else{
					Application.LoadLevel ("Slide1");
				}
			}
		}
	}
}
