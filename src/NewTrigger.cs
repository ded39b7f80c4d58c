/*
 * Any collider entering activates both objects, then destroys this trigger object.
 */
using UnityEngine;

public class NewTrigger : MonoBehaviour {
	public GameObject ObjTrigger;
	public GameObject ObjTrigger2; 

	void OnTriggerEnter (Collider other){
		
		ObjTrigger.SetActive (true);
		ObjTrigger2.SetActive (true);
		Destroy (gameObject);
	}
}
