/*
 * Coroutine shakes the object: x moves +0.5, -1.0, +0.5, then y moves +0.5 and back, with
 * 0.1-second waits between steps, ending at its starting position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class camera_yure : MonoBehaviour 
{
	
	public virtual IEnumerator yure () {
		//panch_01
		var pos = transform.position;
		pos.x += 0.5f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);	
		
		pos = transform.position;
		pos.x -= 1.0f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);
		
		// The x steps sum to zero, so the horizontal shake leaves no drift.
		pos = transform.position;
		pos.x += 0.5f;
		transform.position = pos;
		
		//panch_02
		pos = transform.position;
		pos.y += 0.5f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);	
		
		pos = transform.position;
		pos.y -= 0.5f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);	
		
		
		
	}
}
