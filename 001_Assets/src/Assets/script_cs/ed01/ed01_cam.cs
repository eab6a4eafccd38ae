/*
 * Start coroutine waits 0.5 seconds and plays jumpSE, then closeSE 0.1 seconds later. It shakes
 * the object with the same x then y steps as camera_yure, waits two seconds and loads ed02.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ed01_cam : MonoBehaviour 
{
	
	public AudioClip jumpSE;
	public AudioClip closeSE;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds (0.5f);
		
		audio.PlayOneShot(jumpSE);
		yield return new WaitForSeconds (0.1f);
		audio.PlayOneShot(closeSE);
		
		//panch_01
		var pos = transform.position;
		pos.x += 0.5f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);	
		
		pos = transform.position;
		pos.x -= 1.0f;
		transform.position = pos;
		
		yield return new WaitForSeconds (0.1f);
		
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
		
		// The shake steps cancel out, so the camera is back at its start position here.
		yield return new WaitForSeconds (2f);
		
		Application.LoadLevel("ed02");
	}
}
