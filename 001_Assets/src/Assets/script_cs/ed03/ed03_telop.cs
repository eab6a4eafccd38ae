/*
 * Times two captions in sequence, then moves on to ed04. Start sets each flag for 4 seconds and
 * OnGUI draws whichever flag is true. The timeline is 0.5 seconds, caption one, a 2-second gap,
 * caption two, then 1 second more, so ed04 loads after 11.5 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ed03_telop : MonoBehaviour 
{
	
	private bool kaiwa = false;
	private bool kaiwa2 = false;
	
	public GUISkin skin;
	
	public virtual IEnumerator Start () {
		
		yield return new WaitForSeconds (0.5f);
		
		animation.CrossFade("idle03", 0.5f);
		
		
		kaiwa = true;
		yield return new WaitForSeconds (4f);
		kaiwa = false;
		
		// The gap keeps the flags from overlapping, since both captions share one rectangle.
		yield return new WaitForSeconds (2f);
		
		kaiwa2 = true;
		yield return new WaitForSeconds (4f);
		kaiwa2 = false;
		
		yield return new WaitForSeconds (1f);
		
		Application.LoadLevel("ed04");
		
	}
	
	
	public virtual void OnGUI() {
	bool flag = true;
		
		//画面サイズを取得
		int w = Screen.width, h = Screen.height;
		
		GUI.skin = skin;
		
		if (kaiwa == flag) GUI.Label(new Rect(0,h*5/6,w,h/8),"外の、光…。","sekihi_message");
		if (kaiwa2 == flag) GUI.Label(new Rect(0,h*5/6,w,h/8),"仕事は終わった、帰ろう。","sekihi_message");
		
	}
}
