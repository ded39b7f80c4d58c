/*
 * Collects Key-tagged objects, shown to the player as PDAs, by aiming within 5 units and holding
 * Use. Update raycasts forward, sets looking and increments collectedKeys, and OnGUI turns those
 * values into a crosshair icon and a count label. Coroutines started by OnGUI hide the label after
 * about 3 s. When the count reaches the total from Awake, the finish message shows and, a second
 * later, ObjTrigger and Obj2Trigger activate while Obj3Trigger is hidden.
 */
using UnityEngine;
using System.Collections;

public class Objective3Script : MonoBehaviour {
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
					// The increment is gated by once, which the next GUI pass resets by starting
					// GUIcountdown.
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
			GUI.Label(new Rect(Screen.width/100, Screen.height/10, Screen.width, Screen.height), "Collected " + collectedKeys.ToString() + "/" + maxKeys.ToString() + " PDAs", fontToUse);
			// A new countdown starts on every GUI pass; the first one of the latest pickup to
			// finish clears keyCollected about 3 s after it.
			StartCoroutine(GUIcountdown());
		}
		
		// If no Key-tagged objects existed at Awake, maxKeys is 0, so this runs immediately.
		if(collectedKeys == maxKeys && !keyCollected && !once2)
		{
			GUI.Label(new Rect(Screen.width/100, Screen.height/-10, Screen.width, Screen.height), "All PDAs Collected. Get Out Of Here!", fontToUse);
		
			StartCoroutine(waitForObj());
			StartCoroutine(GUIcountdown2());
		}
	}
	
	IEnumerator GUIcountdown()
	{
		once = false;
		int shownKeys = collectedKeys;
		yield return new WaitForSeconds(3);
		// Example: keys taken at 0 s and 2 s; countdowns started before 2 s saw count 1, so only
		// later ones clear the label, near 5 s.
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
		Obj3Trigger.SetActive (false);
	}
	
}
