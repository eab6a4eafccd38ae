/*
 * Moves the object 0.6 units along negative z per frame, not per second.
 */
using UnityEngine;

[System.Serializable]
public class ed01_twel : MonoBehaviour 
{
	
	private float spd;
	
	// 値を指定
	public ed01_twel () {
		spd = 0.6f;
	}
	
	public virtual void Update () {
		var pos = transform.position;
		pos.z -= spd;
		transform.position = pos;
		
		
		
		
	}
}
