/*
 * Draws a closing message and a GAME END label on every GUI pass, while Start loads the title
 * scene after seven seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ed04b_telop : MonoBehaviour 
{
	
	
	public GUISkin skin;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(7.0f);
		Application.LoadLevel("title");
	}
	
	
	public virtual void OnGUI() {
	
		GUI.skin = skin;
		
		//画面サイズを取得
		int w = Screen.width, h = Screen.height;
		
		
		
		GUI.Label(new Rect(w * 1 / 9, h / 10, w, h), "脱出に成功した…", "stageb_title");
		
		GUI.Label(new Rect(-40,-40, w, h),"GAME END", "tobe");
		
		
		
		
	}
}
