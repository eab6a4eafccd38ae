/*
 * Drives an end-of-round screen through the state string that OnGUI reads each frame. TimeUp shows
 * one message for 5 seconds, clears the screen for 0.5 seconds, then switches to the score view.
 * Myscore sets the count shown there. The two buttons in the score view reload stage03 or load
 * stage03b.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ResultScreen : MonoBehaviour
{
	
	
	public GUISkin skin;
	public AudioClip pushSE;
	private int score = 0;
	/// <summary>
	/// An empty state draws nothing, so the screen stays blank until TimeUp runs.
	/// </summary>
	private string state = "";
	
	
	public virtual IEnumerator TimeUp () {
		state = "TimeUp";
		
		yield return new WaitForSeconds (5.0f);
		state = "";
		
		yield return new WaitForSeconds (0.5f);
		state = "Show Score";
	}
	
	public virtual void Myscore(int amount) {
		score = amount;
	}
	
	public virtual void OnGUI() {
		int w = Screen.width, h =Screen.height;
		
		GUI.skin = skin;
		
		if (state == "TimeUp") {
			GUI.Label(new Rect(0, 0, w, h), "生き延びた…", "message");
			
		} else if (state == "Show Score") {
			
			var message = "仕留めた数 " + score.ToString() + " 匹";
			GUI.Label(new Rect(0, h/4, w, h/4), message, "message");
			
			//仕留めた数が170匹以上になると隠された暗号が出現します。
			if (score >=170 )
			GUI.Label(new Rect(0,h*2/3, w, h/4),"隠された暗号　：　よ　―　７", "message");
			
			// At 1280x720 the buttons sit at x=182 and x=731 (integer division by 7), with both at
			// y=360.
			if(GUI.Button(new Rect(w*1/7, h*3/6, 278, 78), "もう一度やる", "tuginostage")) {
				audio.PlayOneShot(pushSE);
				Application.LoadLevel("stage03");
			}
			if(GUI.Button(new Rect(w*4/7, h*3/6, 278, 78), "次のステージへ進む", "tuginostage")) {
				audio.PlayOneShot(pushSE);
				Application.LoadLevel("stage03b");
			}
		}
		
	}
}
