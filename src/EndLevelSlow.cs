/*
 * Once any collider enters the trigger, OnGUI fades a full-screen texture in each GUI pass and
 * starts waitForMenu exactly once, guarded by loading. The coroutine advances the saved "level"
 * progress, waits one second, then loads the scene with build index loadNewLevel.
 */
using UnityEngine;
using System.Collections;

public class EndLevelSlow : MonoBehaviour {
	
	private int nextLevel;
	public int loadNewLevel;
	private bool triggerActive = false;
	private bool loading = false;
	private float alphaLerp = 0;
	public Texture2D fade;
	public int levelNumber;

	void OnTriggerEnter(Collider other){
		triggerActive = true;
		nextLevel = levelNumber + 1;
	}

	void lerpAlpha(){
		// Moves alpha a fraction 2*deltaTime of the remaining gap toward 1, e.g. 0 to 0.032 at
		// deltaTime 0.016; since OnGUI can run several times per frame, the fade advances on each
		// call.
		alphaLerp = Mathf.Lerp (alphaLerp, 1f, Time.deltaTime * 2);
		
	}

	void OnGUI(){
		if (triggerActive) {
			lerpAlpha();
			GUI.color = new Color(1f,1f,1f,alphaLerp );
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fade);
			if (!loading) {
				loading = true;
				StartCoroutine(waitForMenu());
			}
		}
	}

	IEnumerator waitForMenu(){

		// Progress only moves forward: the saved value is replaced by levelNumber+1 only if this
		// level is not beyond what is already saved.
		if (levelNumber <= PlayerPrefs.GetInt ("level")) {
			PlayerPrefs.SetInt("level", nextLevel);
		}
			
		yield return new WaitForSeconds(1);
		Application.LoadLevel(loadNewLevel);
	}



}
