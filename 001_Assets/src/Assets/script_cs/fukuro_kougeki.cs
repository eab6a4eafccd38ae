/*
 * A Player-tagged object entering this trigger receives ApplyDamage with 10, then fukuroatk.
 */
using UnityEngine;

[System.Serializable]
public class fukuro_kougeki : MonoBehaviour 
{
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			other.gameObject.SendMessage("ApplyDamage", 10);
			other.gameObject.SendMessage("fukuroatk");
			
		}
 	}
}
