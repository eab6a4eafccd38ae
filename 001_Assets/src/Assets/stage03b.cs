/*
 * After a Fire1 press, plays pushSE and loads "stage04". Before the press it shows the clear
 * heading and a prompt drawn with skin's custom styles.
 */
using UnityEngine;

public class stage03b : MonoBehaviour {

    public GUISkin skin;
    public AudioClip pushSE;

    // Update is called once per frame
    void Update () {
        if(Input.GetButtonDown("Fire1")) {
            audio.PlayOneShot(pushSE);
            DontDestroyOnLoad(gameObject);
            Destroy(gameObject, pushSE.length);
            // Disabling stops both Update and OnGUI here, so the carried-over object neither draws
            // this screen's labels in the next scene nor reacts to another press.
            enabled = false;
            Application.LoadLevel("stage04");
        }
    }

    void OnGUI () {
        GUI.skin = skin;

        // mes
        int width = Screen.width;
        int height = Screen.height;
        GUI.Label(new Rect(width*1/9,height/10,width,height), "Stage 03 Clear !！", "stageb_title");
        GUI.Label(new Rect(0,height/2.6f,width,height), ">>画面クリックで次のステージへ移動<<", "stageb_mes");
    }
}
