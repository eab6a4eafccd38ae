/*
 * When the Player enters this trigger, sends marubadmg to the dmse-tagged object and blood to the
 * Player, then sets DM so OnGUI draws a retry button and a give-up button.
 */
using UnityEngine;

public class maruba01 : MonoBehaviour {
	
	bool DM =false;
	void OnTriggerEnter (Collider other) {
		
        if (other.gameObject.tag == "Player")
        {
			GameObject.FindWithTag("dmse").SendMessage("marubadmg");
			GameObject.FindWithTag ("Player").SendMessage("blood");
			DM = true;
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
