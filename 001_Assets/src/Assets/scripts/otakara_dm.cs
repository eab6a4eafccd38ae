/*
 * Any collider entering gets CatchDm(1), the treasure sound plays, and the object destroys itself.
 */
using UnityEngine;

public class otakara_dm : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchDm",1);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
