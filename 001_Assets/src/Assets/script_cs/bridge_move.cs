/*
 * Slides the object spd units toward negative z each frame, tied to frame rate.
 */
using UnityEngine;

[System.Serializable]
public class bridge_move : MonoBehaviour 
{
	
	public float spd;
	
	// 値を指定
	public bridge_move () {
		spd = 0.01f;
	}
	
	public virtual void Update () {
		var pos = transform.position;
		pos.z -= spd;
		transform.position = pos;
		
		
		
		
	}
}
