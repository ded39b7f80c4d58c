/*
 * Holding Use while a collider stays inside hides ObjTrigger and activates ObjTrigger1 and
 * ObjTrigger2; this trigger is never disabled.
 */
using UnityEngine;

public class NewTriggerFinal : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger1;
	public GameObject ObjTrigger2;

	void OnTriggerStay (Collider other)
	{
		if(Input.GetButton("Use")) 
		{
			ObjTrigger.SetActive (false);
			ObjTrigger1.SetActive (true);
			ObjTrigger2.SetActive (true);
		}
	}
}
