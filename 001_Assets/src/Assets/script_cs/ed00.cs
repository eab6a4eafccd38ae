/*
 * Shows the completion title, a code line and a click prompt. On Fire1 it plays pushSE, loads
 * ed01, and keeps itself alive until the clip ends.
 */
using UnityEngine;

[System.Serializable]
public class ed00 : MonoBehaviour 
{
	
	public GUISkin skin;
	public AudioClip pushSE;
	
	public virtual void Update() {
		
		if (Input.GetButtonDown("Fire1")) {
			audio.PlayOneShot(pushSE);
			// Surviving the scene load lets the sound finish playing.
			DontDestroyOnLoad(gameObject);
			Destroy(gameObject, pushSE.length);
			enabled = false;
			Application.LoadLevel("ed01");
		}
		
	}
	
	
	public virtual void OnGUI() {
		
		//画面サイズを取得
		int w = Screen.width, h = Screen.height;
		
		GUI.skin = skin;
		
		GUI.Label(new Rect(w * 1 / 9, h / 10, w, h), "財宝 COMPLETE！！", "stageb_title");
		
		GUI.Label(new Rect(0,0, w, h),"隠された最後の暗号　：　い　―　５　―　８", "last_angou");
		
		GUI.Label(new Rect(0,h/2.6f, w, h),">>画面クリックでゲームを終了する<<", "stageb_mes");
		
	}
}
