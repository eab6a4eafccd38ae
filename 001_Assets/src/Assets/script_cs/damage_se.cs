/*
 * Plays damageSE once through this object's AudioSource when togeSE is called.
 */
using UnityEngine;

[System.Serializable]
public class damage_se : MonoBehaviour 
{
	
	public AudioClip damageSE;
	
	// ダメージ時の効果音
	public virtual void togeSE () {
		
		audio.PlayOneShot (damageSE);
		
	}
}
