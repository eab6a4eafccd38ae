using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public float lookAtAngle;
	
	public SmoothFollow() {
		distance = 2.75f;
		height = 2.5f;
		heightDamping = 2.0f;
	}
	
	public virtual void LateUpdate() {
		if( !target )
			return;
		
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = lookAtAngle;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		var position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		
		// Always look at the target
		transform.LookAt (target);
	
	}
}
