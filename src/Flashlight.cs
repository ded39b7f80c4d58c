/*
 * While another collider stays in this trigger and Use is held, plays the pickup sound, swaps
 * which of the two objects is active, and removes itself.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour {
	
	public AudioClip pickupSound;
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2;
	
	void OnTriggerStay(Collider other){
		if (Input.GetButton("Use")) {
			AudioSource.PlayClipAtPoint(pickupSound, transform.position);
			ObjTrigger.SetActive(true);
			ObjTrigger2.SetActive(false);
			Destroy(gameObject);
		}
	}
}
