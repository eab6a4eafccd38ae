/*
 * When a Player-tagged collider enters, sends revermove to the char-tagged object and ReverOn with
 * 1 to lever, until ReverEnd has run.
 */
using UnityEngine;

[System.Serializable]
public class ReverTrigger : MonoBehaviour 
{
	
	public GameObject lever;
	private bool end = false;
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player" && !end) {
			GameObject.FindWithTag("char").SendMessage("revermove");
			lever.SendMessage("ReverOn", 1);
		}
	}
	
	public virtual void ReverEnd(int amount) {
		end = true;
	}
}
