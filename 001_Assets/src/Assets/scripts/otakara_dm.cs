using UnityEngine;

public class otakara_dm : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
		other.gameObject.SendMessage("CatchDm",1f);
		GameObject.FindWithTag("sound").SendMessage("otakarase");
		Destroy(gameObject);
	}
}
