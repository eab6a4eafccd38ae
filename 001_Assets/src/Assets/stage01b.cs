using UnityEngine;

public class stage01b : MonoBehaviour {

    public GUISkin skin;
    public AudioClip pushSE;

    // Update is called once per frame
    void Update () {
        if(Input.GetButtonDown("Fire1")) {
            audio.PlayOneShot(pushSE);
            Application.LoadLevel("stage02");
        }
    }

    void OnGUI () {
        GUI.skin = skin;

        // mes
        int centerX = Screen.width;
        int centerY = Screen.height;
        GUI.Label(new Rect(centerX*1/9,centerY/10,centerX,centerY), "Stage 01 Clear !！", "stageb_title");
        GUI.Label(new Rect(0,centerY/2.6f,centerX,centerY), ">>画面クリックで次のステージへ移動<<", "stageb_mes");
    }
}
