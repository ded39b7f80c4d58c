/*
 * Collects Key-tagged objects, labelled as teddy bears, when the player aims within 5 units and
 * holds Use. Update raycasts forward to set looking and raise collectedKeys, and OnGUI draws a
 * crosshair icon and a count label, starting coroutines that clear the label after about 3 s. When
 * all objects counted in Awake are collected and the label has cleared, a final message shows for
 * about 3 s. After 1 s, ObjTrigger, Obj2Trigger and Obj3Trigger are all activated.
 */
using UnityEngine;
using System.Collections;

public class Objective4Script : MonoBehaviour {
	public Texture2D textureIcon;
	public GUIStyle keyFont;
	public GUIStyle fontToUse;
	public GameObject ObjTrigger;
	public GameObject Obj2Trigger;
	public GameObject Obj3Trigger;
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
		// Only objects tagged Key at Awake count toward maxKeys.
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
					// once stops a second increment until the next GUI pass runs GUIcountdown and
					// clears it.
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
			GUI.Label(new Rect(Screen.width/100, Screen.height/10, Screen.width, Screen.height), "Collected " + collectedKeys.ToString() + "/" + maxKeys.ToString() + " Teddy Bears", fontToUse);
			// Started on every GUI pass; the earliest countdown of the latest pickup to finish hides
			// the label about 3 s after it.
			StartCoroutine(GUIcountdown());
		}
		
		// With maxKeys 0, collectedKeys already equals it, so this shows from the start.
		if(collectedKeys == maxKeys && !keyCollected && !once2)
		{
			GUI.Label(new Rect(Screen.width/100, Screen.height/-10, Screen.width, Screen.height), "All Teddy Bears Collected. Now Find Your Son !!!", fontToUse);
		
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
		Obj2Trigger.SetActive (true);
		Obj3Trigger.SetActive (true);
	}
	
}
