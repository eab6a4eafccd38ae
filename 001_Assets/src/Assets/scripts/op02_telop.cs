/*
 * Plays the second opening scene. A Start coroutine turns on kaiwa, kaiwa2 and kaiwa3 one after
 * another for 3, 4 and 5 s, with short gaps between them, and OnGUI draws the caption whose flag
 * is set. After 16.5 s it loads op03. Meanwhile Update drifts the object left and up every frame.
 */
using UnityEngine;
using System.Collections;

public class op02_telop : MonoBehaviour {

    private bool kaiwa = false;
    private bool kaiwa2 = false;
    private bool kaiwa3 = false;

    public GUISkin skin;

    public float spd = 0.02f;
    public float tatespd = 0.005f;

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

		kaiwa3 = true;
		yield return new WaitForSeconds(5);
		
		kaiwa3 = false;
		yield return new WaitForSeconds(1);
		
		
		Application.LoadLevel("op03");
	}

    /// <summary>
    /// Moves by spd and tatespd per frame, not scaled by Time.deltaTime; at 60 fps the defaults
    /// give 1.2 units left and 0.3 units up per second.
    /// </summary>
    void Update()
    {
        //ちょっと画面ずれてく
        Vector3 pos = transform.position;
        pos.x = transform.position.x - spd;
        transform.position = pos;
        // Re-reads the position so the y change keeps the x value just written.
        pos = transform.position;
        pos.y = transform.position.y + tatespd;
        transform.position = pos;
    }

	void OnGUI(){

		
		bool 	hantei=true;
		GUI.skin = skin;
    	int 	W = Screen.width;
    	int 	H = Screen.height;
    

        if(kaiwa == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "最深部にある宝石を取ると、", "sekihi_message");

        }
        if(kaiwa2 == hantei)
        {
			//条件におけるラベルの表示
            GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "何やら仕掛けが発動するという噂だったのだが…", "sekihi_message");

        }
        if (kaiwa3 == hantei)
        {
            //条件におけるラベルの表示
            GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "なるほどこの遺跡、来た時とはまるで違う構造になっている。", "sekihi_message");

        }

  	}
 
}
