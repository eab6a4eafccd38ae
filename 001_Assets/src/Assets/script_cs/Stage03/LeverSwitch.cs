/*
 * Coroutine plays the lever's move_left animation, waits 0.3 seconds into idle_left, sends
 * ReverEnd to the ReverTrigger-tagged object, sends Open to the Doa-tagged object, then disables
 * itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LeverSwitch : MonoBehaviour 
{
	
	
	
	public virtual IEnumerator ReverOn(int amount) {
		
		Debug.Log("testesR");
		animation.Play("move_left");
		
		yield return new WaitForSeconds (0.3f);
		animation.Play("idle_left");
		
		GameObject Trigger = GameObject.FindWithTag("ReverTrigger");
		Trigger.SendMessage("ReverEnd", 1);
		
		GameObject Doa = GameObject.FindWithTag("Doa");
		Doa.SendMessage("Open", 1);
		
		enabled = false;
		
		
	}
}
