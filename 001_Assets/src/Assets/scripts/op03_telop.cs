/*
 * Plays the last opening scene and then loads stage01. The Start coroutine shows the kaiwa and
 * kaiwa2 captions, then, with no caption on screen, cross-fades the Animation to modori at half
 * speed. It plays fukuSE 0.2 s later while cross-fading to idle02, and after 2 s shows kaiwa3.
 * OnGUI draws whichever caption flag is set.
 */
using UnityEngine;
using System.Collections;

public class op03_telop : MonoBehaviour {

    private bool kaiwa = false;
    private bool kaiwa2 = false;
    private bool kaiwa3 = false;

	public GUISkin skin;
	
	public AudioClip fukuSE;

	IEnumerator Start() {
		
		//2秒後に会話が始まる
		yield return new WaitForSeconds(2);
		
		kaiwa = true;
		yield return new WaitForSeconds(3);
		
		kaiwa=false;
		yield return new WaitForSeconds(0.5f);
		
		kaiwa2 = true;
		yield return new WaitForSeconds(4);
		
		kaiwa2 = false;
		yield return new WaitForSeconds(1);
		
		// Needs an Animation component that holds the modori and idle02 clips, and an AudioSource
		// to play fukuSE.
		animation["modori"].speed = 0.5f;//アニメーションスピード
		animation.CrossFade ("modori",0.5f);//アニメーションクロスフェードさせる
		
		yield return new WaitForSeconds(0.2f);
		
		audio.PlayOneShot(fukuSE);//復活SE再生
		
		animation.CrossFade ("idle02",0.5f);//アニメーションクロスフェードさせる
		
		
		yield return new WaitForSeconds(2);

		kaiwa3 = true;
		yield return new WaitForSeconds(5);
		
		kaiwa3 = false;
		yield return new WaitForSeconds(1);
		
		
		// Reached 18.7 s after Start: 2+3+0.5+4+1+0.2+2+5+1.
		Application.LoadLevel("stage01");
	}

	void OnGUI(){

		
		bool 	hantei=true;
		GUI.skin = skin;
    	int 	W = Screen.width;
    	int 	H = Screen.height;
    

        if(kaiwa == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0,H*5/6,W,H/8), "宝石で獲物をおびき寄せ、","sekihi_message");

        }
        if(kaiwa2 == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "持ち出そうとした者を遺跡に閉じ込めるという仕掛けか。","sekihi_message");
        }
        if (kaiwa3 == hantei)
        {
            //条件におけるラベルの表示
            GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "おもしろい、試されてやるよ。","sekihi_message");
        }
  	}
}
