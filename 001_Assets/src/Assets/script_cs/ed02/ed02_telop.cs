/*
 * Runs a short ending scene on a timer. Half a second in, the model cross-fades to idle03 and a
 * caption shows for 4 seconds. After 2 more seconds, ed03 loads, 6.5 seconds from start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ed02_telop : MonoBehaviour 
{
	
	private bool kaiwa = false;
	
	public GUISkin skin;
	
	public virtual IEnumerator Start () {
		
		yield return new WaitForSeconds (0.5f);
		
		animation.CrossFade("idle03", 0.5f);
		
		kaiwa = true;
		yield return new WaitForSeconds (4f);
		kaiwa = false;
		
		yield return new WaitForSeconds (2f);
		
		Application.LoadLevel("ed03");
		
	}
	
	
	public virtual void OnGUI() {
	bool flag = true;
		
		//画面サイズを取得
		int w = Screen.width, h = Screen.height;
		
		GUI.skin = skin;
		
		// The caption band starts five sixths down the screen, so at 720 pixels high it spans
		// y=600 to 690.
		if (kaiwa == flag) GUI.Label(new Rect(0,h*5/6,w,h/8),"間に合った…","sekihi_message");
		
	}
}
