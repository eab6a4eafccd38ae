/*
 * Counts real frame time and, once gameLengh is reached, sends TimeUp to six tagged objects a
 * single time.
 */
using UnityEngine;

[System.Serializable]
public class Timekeeper : MonoBehaviour {
	
	public float gameLengh;
	private float elapsed = 0;
	
	public virtual void Update() {
		elapsed += Time.deltaTime;
		
		if (elapsed >= gameLengh) {
			// Each tag must match an active object, or FindWithTag returns null.
			GameObject.FindWithTag("Player").SendMessage("TimeUp");
			GameObject.FindWithTag("Generator01").SendMessage("TimeUp");
			GameObject.FindWithTag("Generator02").SendMessage("TimeUp");
			GameObject.FindWithTag("Generator03").SendMessage("TimeUp");
			GameObject.FindWithTag("fukuro").SendMessage("TimeUp");
			GameObject.FindWithTag("MainCamera").SendMessage("TimeUp");
			// Disabling stops Update, so the messages are not sent again.
			enabled = false;
		}
	}
}
