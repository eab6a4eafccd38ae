/*
 * Runs a stone-tablet interaction. A Player entering the trigger sets enter and sekihi3, so OnGUI
 * shows the tablet message and a read button. Pressing the button plays pushSE and swaps sekihi3
 * for sekihi3b, which shows the angou-styled label instead. Leaving the trigger clears all three
 * flags.
 */
using UnityEngine;

public class sekihi_Torigger03 : MonoBehaviour {

    public GUISkin skin;

    public AudioClip pushSE;

    public bool enter = false;
    public bool sekihi3 = false;
    public bool sekihi3b = false;

    void OnTriggerEnter (Collider other) {
	
        if (other.gameObject.tag == "Player")
        {
			enter = true;
			sekihi3 = true;
		}
		
	}
	void OnGUI()
    {

        bool 	hantei=true;
		GUI.skin = skin;
        int 	W = Screen.width;
    	int 	H = Screen.height;

        if(enter == hantei)
        {

            if (sekihi3 == hantei)
            {
                //条件におけるラベルの表示
                GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "石碑が立っている…", "sekihi_message");
                if (GUI.Button(new Rect(W * 3 / 5, H * 3 / 5, 278, 78), "石碑を読む", "tuginostage"))
                {
                    	// 効果音
                    audio.PlayOneShot(pushSE);
                    sekihi3b = true;
                    sekihi3 = false;
                }

            }

            if (sekihi3b == hantei)
            {
				//条件におけるラベルの表示
                GUI.Label(new Rect(W * 2 / 5, H / 3, 160, 60), "つ　―　３","angou");
        	}

		}      
       
    }

    /// <summary>
    /// Has no tag check, so any collider leaving while enter is set hides the whole display.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        bool 	kantei=true;
        if (enter == kantei)
        {
            enter = false;
            sekihi3 = false;
            sekihi3b = false;
        }

    }
}
