/*
 * While a collider stays inside and Use is held, ObjTrigger is hidden and the other four are
 * activated; the trigger remains, so holding Use reapplies these states.
 */
using UnityEngine;

public class NewTriggerExp : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger1;
	public GameObject ObjTrigger2;
	public GameObject ObjTrigger3;
	public GameObject ObjTrigger4;

	void OnTriggerStay (Collider other)
	{
		if(Input.GetButton("Use")) 
		{
			ObjTrigger.SetActive (false);
			ObjTrigger1.SetActive (true);
			ObjTrigger2.SetActive (true);
			ObjTrigger3.SetActive (true);
			ObjTrigger4.SetActive (true);
		}
	}
}
