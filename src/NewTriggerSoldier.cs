/*
 * Holding Use while a collider remains inside hides ObjTrigger and activates ObjTrigger2.
 */
using UnityEngine;

	public class NewTriggerSoldier : MonoBehaviour {
		public GameObject ObjTrigger;
		public GameObject ObjTrigger2;

		void OnTriggerStay (Collider other){
			if (Input.GetButton ("Use")) {

				ObjTrigger.SetActive (false);
				ObjTrigger2.SetActive (true);

		}
	}
}
