/*
 * Waits moveDelay seconds, then launches this body straight at the Player-tagged object. It is
 * destroyed sustainTime seconds later, or at once on TimeUp.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShortMoveController : MonoBehaviour 
{
	
	public float velocity = 8.0f;
	public float moveDelay = 1.0f;
	public float sustainTime = 5.0f;  // 出現してから、移動可能な時間
	
	// Use this for initialization
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(moveDelay);
		
		GameObject player = GameObject.FindWithTag("Player");
		if (player != null) {
			var direction = (player.transform.position - transform.position).normalized;
			transform.LookAt(transform.position + direction);  // 移動する方向に向きを向ける
			
			// VelocityChange ignores mass, so the speed gained equals velocity along the unit
			// direction.
			rigidbody.AddForce(direction * velocity, ForceMode.VelocityChange);
			
		}
		
		// This wait and the Destroy still run when no player is found.
		yield return new WaitForSeconds(sustainTime);
		Destroy (gameObject);
	}

	public virtual void TimeUp() {
		enabled = false;
		Destroy(gameObject);
	}
}
