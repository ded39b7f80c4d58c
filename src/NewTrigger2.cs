/*
 * While a collider stays inside and CFInput reports Use held, both objects activate and this
 * trigger is destroyed.
 */
using UnityEngine;

public class NewTrigger2 : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2;

	void OnTriggerStay (Collider other)
	{
		if(CFInput.GetButton("Use")) 
		{
			ObjTrigger.SetActive (true);
			ObjTrigger2.SetActive (true);
			Destroy (gameObject);
		}
	}
}
