/*
 * Shows the title screen until Fire1 is pressed, then plays pushSE and loads "op01". The object is
 * kept through that load so the sound can finish, and is destroyed after the clip's length.
 */
using UnityEngine;

public class title_gamen : MonoBehaviour {

    public GUISkin skin;
    public AudioClip pushSE;

    // Update is called once per frame
    void Update () {
        if(Input.GetButtonDown("Fire1")) {
            audio.PlayOneShot(pushSE);
            DontDestroyOnLoad(gameObject);
            Destroy(gameObject, pushSE.length);
            enabled = false;
            Application.LoadLevel("op01");
        }
    }

    void OnGUI () {
        GUI.skin = skin;

        // mes
        int width = Screen.width;
        int height = Screen.height;
        // The rect has a fixed 891×228 size whatever the screen size; the text is empty, so only
        // the "title" style from skin can show anything here.
        GUI.Label(new Rect(width/18,height/10,891,228), "", "title");
        GUI.Label(new Rect(0,height/4,width,height), ">>画面クリックでゲーム開始<<", "stageb_mes");
        // A full-screen rect, so where the text lands depends on the "logo" style's alignment.
        GUI.Label(new Rect(0,0,width,height), "Copyright© 2013, Studio Example", "logo");
    }
}
