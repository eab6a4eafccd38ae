/*
 * When hit by a knife-tagged object, spawns fetherPrefab here, destroys itself, and sends
 * Scoreplus 1 and fukurodie to the Player-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class fukuro_damage : MonoBehaviour 
{
	
	public GameObject fetherPrefab;
	
	public virtual void OnCollisionEnter(Collision collisionInfo) {
		 if (collisionInfo.gameObject.tag == "knife") {
		  //　投剣と衝突したらprefab をインスタンス化　
		Instantiate(fetherPrefab, transform.position, transform.rotation );
		
		//投剣と衝突したら自身は削除される
		Destroy(gameObject);
		
		// Destroy waits until the end of the frame, so these calls still run.
		GameObject.FindWithTag("Player").SendMessage("Scoreplus", 1);
		
		GameObject.FindWithTag("Player").SendMessage("fukurodie");

		}
}
}
