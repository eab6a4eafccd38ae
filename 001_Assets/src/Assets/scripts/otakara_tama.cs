/*
 * Any collider entering gets Catchtama(1), the treasure sound plays, and the object destroys
 * itself.
 */
using UnityEngine;

public class otakara_tama : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("Catchtama",1);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
