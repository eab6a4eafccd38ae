using UnityEngine;

public class title_gamen : MonoBehaviour {

    public GUISkin skin;
    public AudioClip pushSE;

    // Update is called once per frame
    void Update () {
        if(Input.GetButtonDown("Fire1")) {
            audio.PlayOneShot(pushSE);
            Application.LoadLevel("op01");
        }
    }

    void OnGUI () {
        GUI.skin = skin;

        // mes
        int centerX = Screen.width;
        int centerY = Screen.height;
        GUI.Label(new Rect(centerX/18,centerY/10,891,228), "", "title");
        GUI.Label(new Rect(0,centerY/4,centerX,centerY), ">>画面クリックでゲーム開始<<", "stageb_mes");
        GUI.Label(new Rect(0,0,centerX,centerY), "Copyright© 2013, Studio Example", "logo");
    }
}
