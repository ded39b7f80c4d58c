/*
 * Holding the CFInput Use button inside the trigger hides ObjTrigger.
 */
using UnityEngine;

public class NewTriggerKey : MonoBehaviour {
	public GameObject ObjTrigger;

	void OnTriggerStay (Collider other)
	{
		if(CFInput.GetButton("Use")) 
		{
			ObjTrigger.SetActive (false);
		}
	}
}
