/*
 * Shows the stage 01 banner for five seconds: Start sets timer, and Update counts it down and
 * disables the component at zero.
 */
using UnityEngine;

[System.Serializable]
public class gamestarter01 : MonoBehaviour
{
	
	public GUISkin skin;
	private float timer = 0;
	
	public virtual void Start () {

		timer = 5f;
	}
	
	public virtual void Update () {
	
		timer -= Time.deltaTime;
		
		// Disabling the component also stops OnGUI calls.
		if (timer <= 0) enabled = false;
		
	}
	
	public virtual void OnGUI() {
		
		if (timer <= 5f && timer > 0) {
			GUI.skin = skin;
		
			int w = Screen.width, h = Screen.height;
		
			
			GUI.Label(new Rect(0, 0, w, h), "Stage 01　- 向こう岸へ渡れ！ -", "start_message");
		
		}
		
		
	}
}
