/*
 * Each frame a ray is cast up to 5 units forward; if it hits an object tagged Paper while Use is
 * held, a sound plays, the object is destroyed and the count rises toward the total found in
 * Awake. OnGUI shows an icon while aiming at paper, then a progress label for about three seconds
 * after each pickup. Once every piece is found, it shows a completion message and, three seconds
 * later, enables four trigger objects and disables two.
 */
using UnityEngine;
using System.Collections;

public class ObjectiveScript : MonoBehaviour {

	public Texture2D textureIcon;

	public GUIStyle keyFont;
	public GUIStyle fontToUse;

	public GameObject ObjTrigger;
	public GameObject ObjTrigger0;
	public GameObject ObjTrigger1;
	public GameObject ObjTrigger2;
	public GameObject ObjTrigger3;
	public GameObject ObjTrigger4;
	
	bool looking = false;
	int collectedKeys = 0;

	public AudioClip pickupSound;

	GameObject[] keys;
	int maxKeys;

	bool keyCollected = false;
	bool once = false;
	bool once2 = false;

	// Use this for initialization
	void Awake(){
		// Only active Paper objects are found, so maxKeys is fixed at load; with none,
		// collectedKeys already equals it and the completion message shows at once.
		keys = GameObject.FindGameObjectsWithTag ("Paper");
		maxKeys = keys.Length;
	}

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, 5)){
			if(hit.transform.tag == "Paper"){
				looking = true;
				if (CFInput.GetButton("Use")) {

					AudioSource.PlayClipAtPoint(pickupSound, transform.position);

					keyCollected = true;
					Destroy(hit.transform.gameObject);
					// once blocks a second increment until a GUIcountdown coroutine clears it.
					if(!once){
						once = true;
						collectedKeys++;
					}
				}
			}
			else{
				looking = false;
			}
		}
		else{
			looking = false;
		}
	
	}

	void OnGUI () {
		if (looking) {
			GUI.DrawTexture (new Rect (Screen.width/2, Screen.height/2, Screen.width/20, Screen.width/20), textureIcon);
		}

		if (keyCollected){
			GUI.Label (new Rect (Screen.width / 100, Screen.height / 10, Screen.width, Screen.height), "Collected " + collectedKeys.ToString () + "/" + maxKeys.ToString () +" Pieces" ,fontToUse);
			// OnGUI runs repeatedly, so a new countdown starts on each call while the label is up.
			StartCoroutine(GUIcountdown());
		}

		// The completion message waits until the progress label is gone, and once2 stops it three
		// seconds later.
		if(collectedKeys == maxKeys && !keyCollected && !once2) {
			GUI.Label (new Rect (Screen.width / 100, Screen.height / -10, Screen.width, Screen.height), "All Pieces Found. Go Look At The Picture." ,fontToUse);
			StartCoroutine(waitForObj());
			StartCoroutine(GUIcountdown2());
		}
	}
	
	IEnumerator GUIcountdown(){
		once = false;
		// The count is captured so that only a countdown started after the latest pickup hides the
		// label: with pickups at 0 s and 2 s, countdowns from before 2 s leave it showing.
		int shownKeys = collectedKeys;
		yield return new WaitForSeconds(3);
		if (shownKeys == collectedKeys)
			keyCollected = false;
	}

	IEnumerator GUIcountdown2(){
		yield return new WaitForSeconds(3);
		once2 = true;
	}

	IEnumerator waitForObj(){
		yield return new WaitForSeconds(3);
		ObjTrigger.SetActive (true);
		ObjTrigger0.SetActive (true);
		ObjTrigger1.SetActive (true);
		ObjTrigger2.SetActive (true);
		ObjTrigger3.SetActive (false);
		ObjTrigger4.SetActive (false);
	}
}
