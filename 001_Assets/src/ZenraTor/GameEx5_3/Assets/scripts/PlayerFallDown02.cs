/*
 * Fall zone for stage02. When an object tagged Player enters, it plays a sound, destroys the
 * player and shows two buttons: retry, which reloads stage02, and give up, which loads title.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerFallDown02 : MonoBehaviour {
    public AudioClip fallSE;
    private bool FD;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            audio.PlayOneShot(fallSE);
            // This looks up the player by tag rather than using the entering collider, so it
            // destroys the first object found with that tag.
            GameObject player = GameObject.FindWithTag("Player");
            GameObject.Destroy(player);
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
            // The buttons sit at 2/7 and 4/7 of the screen width, at half height, each one sixth
            // of the width wide. For example, a width of 1260 gives x positions of 360 and 720 and
            // a width of 210.
            if (GUI.Button(new Rect(width * 2 / 7, height * 3 / 6, width * 1 / 6, 50), "リトライ"))
            {
                Application.LoadLevel("stage02");
            }
            if (GUI.Button(new Rect(width * 4 / 7, height * 3 / 6, width * 1 / 6, 50), "あきらめる"))
            {
                Application.LoadLevel("title");
            }
        }
    }
}
