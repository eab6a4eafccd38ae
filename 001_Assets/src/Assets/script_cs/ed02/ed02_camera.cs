/*
 * Moves the object spd units along negative z each frame, defaulting to 0.06.
 */
using UnityEngine;

[System.Serializable]
public class ed02_camera : MonoBehaviour 
{
	public float spd;
	
	public ed02_camera () {
		spd = 0.06f;
	}
	
	public virtual void Update () {
		var pos = transform.position;
		pos.z -= spd;
		transform.position = pos;
	}
}
