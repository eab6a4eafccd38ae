/*
 * A Start coroutine runs a timed caption sequence: after 3 s kaiwa shows for 5 s, then a 1 s gap,
 * kaiwa2 for 6 s, another 1 s gap, and op02 loads 16 s in. OnGUI reads both flags on each GUI pass
 * and draws whichever caption is set.
 */
using UnityEngine;
using System.Collections;

public class op01_telop : MonoBehaviour {

	public GUISkin skin;

	public bool kaiwa = false;
	public bool kaiwa2 = false;

	IEnumerator Start() {
		
		//3秒後に会話が始まる
		yield return new WaitForSeconds(3);
		
		kaiwa = true;
		yield return new WaitForSeconds(5);
		
		kaiwa=false;
		yield return new WaitForSeconds(1);
		
		kaiwa2 = true;
		yield return new WaitForSeconds(6);
		
		kaiwa2 = false;
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("op02");
	}

	void OnGUI(){

		
		bool 	hantei=true;
		GUI.skin = skin;

    	int 	W = Screen.width;
    	
    	int 	H = Screen.height;
    

        // Captions sit in the bottom band; at H=600 the label starts at y 500 and is 75 tall.
        if(kaiwa == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0, H*5/6, W, H/8), "とある人の依頼を受けて、俺はこの遺跡へ来た。", "sekihi_message");

        }
        if(kaiwa2 == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0, H*5/6, W, H/8), "これまでに誰ひとり無事帰った者はいないというこの遺跡。", "sekihi_message");

        }

  	}
 

}
