/*
 * Shows the stage 03 banner for three seconds: Start sets timer, and Update counts it down and
 * disables the component at zero.
 */
using UnityEngine;

[System.Serializable]
public class gamestarter03 : MonoBehaviour
{
	
	public GUISkin skin;
	private float timer = 0;
	
	public virtual void Start () {

		timer = 3f;
	}
	
	public virtual void Update () {
	
		timer -= Time.deltaTime;
		
		// Disabling the component also stops OnGUI calls.
		if (timer <= 0) enabled = false;
		
	}
	
	public virtual void OnGUI() {
		
		if (timer <= 3f && timer > 0) {
			GUI.skin = skin;
		
			int w = Screen.width, h = Screen.height;
		
			
			GUI.Label(new Rect(0, 0, w, h), "Stage 03　- 吊り橋を投剣で切り抜けろ！ -", "start_message");
		
		}
		
		
	}
}
