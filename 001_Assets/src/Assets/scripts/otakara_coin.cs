/*
 * Any collider entering gets CatchCoin(1), the treasure sound plays, and the coin destroys itself.
 */
using UnityEngine;

public class otakara_coin : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchCoin",1);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
