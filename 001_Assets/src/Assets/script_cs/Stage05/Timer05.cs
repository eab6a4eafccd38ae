/*
 * Counts gameLength down each frame and clamps it at zero, telling the Player-tagged object once
 * that time is up; OnGUI draws the whole seconds left and, after time-up, buttons that reload
 * stage05 or load title.
 */
using UnityEngine;

[System.Serializable]
public class Timer05 : MonoBehaviour 
{
	
	public GUISkin skin;
	public float gameLength;
	
	private bool timeup;
	
	public virtual void Update() {
		gameLength -= Time.deltaTime;
		
		if (gameLength <= 0) {
			
			gameLength = 0;
			
			// The timeup flag limits this message to the first frame at zero.
			if (!timeup) GameObject.FindWithTag("Player").SendMessage("timeup");
			
			timeup = true;
			
		}
		
		
	}
	
	
	
	// 残り時間を秒で表示する
	public virtual void OnGUI() {
		
		bool flag = true;
		
		//キャストする
		int time = (int)gameLength;
		
		int w = Screen.width, h = Screen.height;
		
		GUI.skin = skin;
		
		GUI.Label (new Rect(w / 2.3f, h / 9, w * 1 / 2, h * 1 / 2), "残り時間 ： " + time,"05_timer");   //時間制限ゼロまでカウントダウン
		
		if (timeup == flag) {
			if (GUI.Button (new Rect (w * 2 / 7, h * 3 / 6, w * 1 / 6, 50), "リトライ")) {//ゲームがオーバーしたら表示
			
				Application.LoadLevel("stage05");
			
			}
			
			if (GUI.Button (new Rect (w * 4 / 7, h * 3 / 6, w * 1 / 6, 50), "あきらめる")) {//ゲームがオーバーしたら表示
			
				Application.LoadLevel("title");
		
			}
		
		}
		
	}
}
