using UnityEngine;

public class sekihi_Trigger05 : MonoBehaviour {

    public AudioClip pushSE;

    private bool enter;
    private bool sekihi1;
    private bool sekihi1b;
    public GUISkin skin;


    void OnTriggerEnter (Collider other) {
	
        if (other.gameObject.tag == "Player")
        {
			enter = true;
			sekihi1 = true;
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

            if (sekihi1 == hantei)
            {
                GUI.Label(new Rect(0, H * 5 / 6, W, H / 8), "石碑が立っている…", "sekihi_message");


                if (GUI.Button(new Rect(W * 3 / 5, H * 3 / 5, 278, 78), "石碑を読む", "tuginostage"))
                {
                    
                    // 効果音
                    audio.PlayOneShot(pushSE);
                    sekihi1b = true;
                    sekihi1 = false;
                }

            }

            if (sekihi1b == hantei)
            {
				//条件におけるラベルの表示
                GUI.Label(new Rect(W * 2 / 5, H / 3, 160, 60), "か　―　２","angou");
        	}

               
           
        

		}
		
    }

    void OnTriggerExit(Collider other)
    {

        bool 	kantei=true;
        if (enter == kantei)
        {
            enter = false;
            sekihi1 = false;
            sekihi1b = false;
        }

    }
}
