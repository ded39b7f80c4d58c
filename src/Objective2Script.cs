/*
 * Picks up Key-tagged objects aimed at within 5 units when Use is held, counting them against the
 * number found in Awake. Update raycasts forward, sets looking for the aim icon and raises
 * collectedKeys. OnGUI draws the icon and a progress label, and starts countdowns that hide the
 * label. Once every key is counted and the label is gone, a completion message shows for about 3
 * s, and after 1 s ObjTrigger is activated and Obj1Trigger hidden.
 */
using UnityEngine;
using System.Collections;

public class Objective2Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
	public GameObject ObjTrigger;
	public GameObject Obj1Trigger;
	bool looking = false;
	int collectedKeys;
	public AudioClip pickupSound;
	GameObject[] keys;
	int maxKeys;
	bool keyCollected;
	bool once;
	bool once2;
	
	void Awake()
	{
		keys = GameObject.FindGameObjectsWithTag("Key");
		maxKeys = keys.Length;
	}
	
	void Update()
	{
		RaycastHit hit;
		
		if(Physics.Raycast(transform.position, transform.forward, out hit, 5))
		{
			if(hit.transform.tag == "Key")
			{
				looking = true;
				if(Input.GetButton("Use"))
				{
					AudioSource.PlayClipAtPoint(pickupSound, transform.position);
					keyCollected = true;
					Destroy(hit.transform.gameObject);
					// once blocks a second count until the next GUI pass starts GUIcountdown,
					// which clears it.
					if(!once)
					{
						once = true;
						collectedKeys++;
					}
				}
			}
			else
			{
				looking = false;
			}
		}
		else
		{
			looking = false;
		}
	}
	
	void OnGUI()
	{
		if(looking)
		{
			GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/20, Screen.width/20), textureIcon);
		}
		
		if(keyCollected)
		{
			GUI.Label(new Rect(Screen.width/100, Screen.height/10, Screen.width, Screen.height), "Collected " + collectedKeys.ToString() + "/" + maxKeys.ToString() + " Keycards", fontToUse);
			// OnGUI runs several times per frame, so many countdowns start; the first one of the
			// latest pickup to finish hides the label about 3 s after it.
			StartCoroutine(GUIcountdown());
		}
		
		// With no Key-tagged objects at startup, maxKeys is 0 and this branch runs from the first
		// frame.
		if(collectedKeys == maxKeys && !keyCollected && !once2)
		{
			GUI.Label(new Rect(Screen.width/100, Screen.height/-10, Screen.width, Screen.height), "All Keycards Collected. Go To The Labaratory.", fontToUse);
		
			StartCoroutine(waitForObj());
			StartCoroutine(GUIcountdown2());
		}
	}
	
	IEnumerator GUIcountdown()
	{
		once = false;
		int shownKeys = collectedKeys;
		yield return new WaitForSeconds(3);
		if(shownKeys == collectedKeys)
			keyCollected = false;
	}
	
	IEnumerator GUIcountdown2()
	{
		yield return new WaitForSeconds(3);
		once2 = true;
	}
	
	IEnumerator waitForObj()
	{
		yield return new WaitForSeconds(1);
		ObjTrigger.SetActive (true);
		Obj1Trigger.SetActive (false);
	}
	
}
