/*
 * Any collider entering gets CatchJunkin(1), the treasure sound plays, and the object destroys
 * itself.
 */
using UnityEngine;

public class otakara_junkin : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchJunkin",1);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
