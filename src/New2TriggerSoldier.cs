/*
 * Any collider entering hides ObjTrigger, shows ObjTrigger2, then destroys this object.
 */
using UnityEngine;

public class New2TriggerSoldier : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2;

	void OnTriggerEnter (Collider other){

			ObjTrigger.SetActive (false);
			ObjTrigger2.SetActive(true);
			Destroy (gameObject);
	}
}
