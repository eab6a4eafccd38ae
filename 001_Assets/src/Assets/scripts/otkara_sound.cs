/*
 * Plays otakaraSE once through this object's AudioSource whenever a treasure pickup sends
 * otakarase.
 */
using UnityEngine;

public class otkara_sound : MonoBehaviour {

	public AudioClip otakaraSE;
	
	public void otakarase() {
		
		audio.PlayOneShot(otakaraSE);
	}

}
