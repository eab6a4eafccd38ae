/*
 * Rotates the object spd degrees about its local x axis each frame.
 */
using UnityEngine;

[System.Serializable]
public class diamond_rotate : MonoBehaviour 
{
	
	public float spd;
	
	// 値を指定
	public diamond_rotate () {
		spd = 0.1f;
	}
	
	
	public virtual void Update () {
		transform.Rotate (spd,0,0);
	}
}
