using UnityEngine;

[System.Serializable]
public class ed02_camera : MonoBehaviour 
{
	public float spd;
	
	public ed02_camera () {
		spd = 0.06f;
	}
	
	public virtual void Update () {
		var x = transform.position.z - spd;
		
		var wk1 = transform.position;
		wk1.z = x;
		transform.position = wk1;
	}
}
