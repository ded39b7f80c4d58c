/*
 * Holding Use while a collider stays inside activates both ObjTrigger and ObjTrigger1.
 */
using UnityEngine;

public class NewTriggerKey1 : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger1;

	void OnTriggerStay (Collider other)
	{
		if(Input.GetButton("Use")) 
		{
			ObjTrigger.SetActive (true);
			ObjTrigger1.SetActive (true);
		}
	}
}
