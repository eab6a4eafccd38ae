/*
 * Moves this hazard up and down between heights 111 and 129, stepping velocity per frame rather
 * than per second. When the Player touches its trigger, it sends damage and blood messages and
 * sets DM, after which OnGUI draws retry (stage04) and give-up (title) buttons.
 */
using UnityEngine;

public class maruba_tate : MonoBehaviour {
	
	public float velocity = 0.75f;
	public bool kirikae;
	
	private int position;
	private bool DM =false;
	void OnTriggerEnter (Collider other) {
		
        if (other.gameObject.tag == "Player")
        {
			GameObject.FindWithTag("dmse").SendMessage("marubadmg");
			GameObject.FindWithTag ("Player").SendMessage("blood");
			// Nothing here resets DM, so the buttons stay up until a scene loads.
			DM = true;
		}
		
	}
	void Update ( ) {
		bool 	hantei=true;
		
		if (kirikae == false)//上昇
        {
            Vector3 pos = transform.position;
            pos.y = transform.position.y + velocity;
            transform.position = pos;    //位置を設定する
			// The bound test uses truncated y. Stepping 0.75 a frame, y cannot skip an integer, so
			// some frame truncates to exactly 129 and flips direction.
			position = (int) transform.position.y;
			if (position == 129)
			kirikae = true;
        } 
		else if (kirikae == hantei)//下降
        {
            Vector3 pos = transform.position;
            pos.y = transform.position.y - velocity;
            transform.position = pos;
			position = (int) transform.position.y;
			if (position == 111)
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
