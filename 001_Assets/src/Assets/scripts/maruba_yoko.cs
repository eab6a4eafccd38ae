/*
 * Slides this hazard right and left between x 14 and 34, moving velocity units each frame. A
 * Player touching its trigger gets the damage and blood messages and sets DM, which makes OnGUI
 * show retry (stage04) and give-up (title) buttons.
 */
using UnityEngine;

public class maruba_yoko : MonoBehaviour {
	
	public float velocity = 0.75f;
	public bool kirikae;
	
	private int position;
	private bool DM =false;
	void OnTriggerEnter (Collider other) {
		
        if (other.gameObject.tag == "Player")
        {
			GameObject.FindWithTag("dmse").SendMessage("marubadmg");
			GameObject.FindWithTag ("Player").SendMessage("blood");
			// DM is never cleared here, so once the hazard has hit the Player the buttons persist.
			DM = true;
		}
		
	}
	void Update ( ) {
		bool 	hantei=true;
		if (kirikae == false)//右移動
        {
            Vector3 pos = transform.position;
            pos.x = transform.position.x + velocity;
            transform.position = pos;    //位置を設定する
			// x is truncated before the comparison. With velocity 0.75, x moves less than one unit
			// per frame, so it cannot jump past 34, for example from 33.5 to 34.25, which
			// truncates to 34.
			position = (int) transform.position.x;
			if (position == 34)
			kirikae = true;
        } 
		else if (kirikae == hantei)//左移動
        {
            Vector3 pos = transform.position;
            pos.x = transform.position.x - velocity;
            transform.position = pos;
			position = (int) transform.position.x;
			if (position == 14)
			kirikae = false;
        }
	}
	void OnGUI(){
		bool 	hantei=true;
		int 	W = Screen.width;
    	int 	H = Screen.height;

		if(DM==hantei)
        {
			//条件におけるラベルの表示
            if (GUI.Button(new Rect(W * 2 / 7, H * 3 / 6, W * 1 / 6, 50), "リトライ"))
            {
                Application.LoadLevel("stage04");
            }
            //条件におけるラベルの表示
            if (GUI.Button(new Rect(W * 4 / 7, H * 3 / 6, W * 1 / 6, 50), "あきらめる"))
            {
                Application.LoadLevel("title");
            }
		}
  	}
}
