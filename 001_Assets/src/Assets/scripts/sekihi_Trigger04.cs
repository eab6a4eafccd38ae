/*
 * Drives a monument reading prompt. Entering Player sets enter and sekihi4, OnGUI draws the
 * message and read button, and the button plays pushSE and switches to the code label. Leaving
 * clears every flag. The flags are private, so the Inspector cannot preset them.
 */
using UnityEngine;

public class sekihi_Trigger04 : MonoBehaviour {

    public AudioClip pushSE;

    private bool enter;
    private bool sekihi4;
    private bool sekihi4b;
    public GUISkin skin;


    void OnTriggerEnter (Collider other) {
	
        if (other.gameObject.tag == "Player")
        {
			enter = true;
			sekihi4 = true;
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

            if (sekihi4 == hantei)
            {
                GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "石碑が立っている…", "sekihi_message");


                if (GUI.Button(new Rect(W * 3 / 5, H * 3 / 5, 278, 78), "石碑を読む", "tuginostage"))
                {
                    
                    // 効果音
                    audio.PlayOneShot(pushSE);
                    // After this, only the label branch stays true, and it keeps drawing each GUI
                    // pass until the trigger is exited.
                    sekihi4b = true;
                    sekihi4 = false;
                }

            }

            if (sekihi4b == hantei)
            {
				//条件におけるラベルの表示
                GUI.Label(new Rect(W * 2 / 5, H / 3, 160, 60), "ざ　―　６","angou");
        	}

               
           
        

		}
		
    }

    void OnTriggerExit(Collider other)
    {

        bool 	kantei=true;
        // Any collider exiting, not only the Player, clears the three flags once enter is set.
        if (enter == kantei)
        {
            enter = false;
            sekihi4 = false;
            sekihi4b = false;
        }

    }
}
