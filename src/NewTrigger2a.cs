/*
 * Holding Use while a collider stays inside shows ObjTrigger and hides ObjTrigger2; this trigger
 * stays, so it repeats.
 */
using UnityEngine;

public class NewTrigger2a : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2;

	void OnTriggerStay (Collider other)
	{
		if(Input.GetButton("Use")) 
		{
			ObjTrigger.SetActive (true);
			ObjTrigger2.SetActive (false);
		}
	}
}
