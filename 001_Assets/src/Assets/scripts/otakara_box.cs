using UnityEngine;

public class otakara_box : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchBox",1f);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
