/*
 * Any collider entering activates all three objects; the trigger is not removed, so later entries
 * repeat this.
 */
using UnityEngine;

public class NewTrigger3 : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2; 
	public GameObject ObjTrigger3; 

	void OnTriggerEnter (Collider other){
		
		ObjTrigger.SetActive (true);
		ObjTrigger2.SetActive (true);
		ObjTrigger3.SetActive (true);
	}
}
