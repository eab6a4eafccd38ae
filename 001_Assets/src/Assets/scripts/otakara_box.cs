/*
 * Any collider entering gets CatchBox(1), the treasure sound plays, and the box destroys itself.
 */
using UnityEngine;

public class otakara_box : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchBox",1);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
