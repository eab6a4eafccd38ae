/*
 * Trigger that plays fallSE and sends FallDown to an entering Player-tagged collider, then keeps
 * showing Retry (stage04) and Give Up (title) buttons that play pushSE before loading.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerFallDown04 : MonoBehaviour {
    public AudioClip pushSE;
    public AudioClip fallSE;
    public bool FD;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            audio.PlayOneShot(fallSE);
            other.SendMessage("FallDown");
            // Nothing in this class clears FD, so the buttons stay once shown.
            FD = true;
        }
    }

    public virtual void OnGUI()
    {
        bool flag = true;
        int width = Screen.width;
        int height = Screen.height;

        if (FD == flag)
        {
            if (GUI.Button(new Rect(width * 2 / 7, height * 3 / 6, width * 1 / 6, 50), "リトライ"))
            {
                audio.PlayOneShot(pushSE);
                Application.LoadLevel("stage04");
            }
            if (GUI.Button(new Rect(width * 4 / 7, height * 3 / 6, width * 1 / 6, 50), "あきらめる"))
            {
                audio.PlayOneShot(pushSE);
                Application.LoadLevel("title");
            }
        }
    }
}
