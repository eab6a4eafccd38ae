/*
 * Shows a "next stage" button while an object tagged Player is inside this trigger. Pressing it
 * plays a sound, destroys the player and loads stage04b. Leaving the trigger hides the button
 * again.
 */
using System;
using UnityEngine;

[Serializable]
public class Goal04 : MonoBehaviour {
    public AudioClip pushSE;
    private bool cleared;
    private bool buttonon;
    public GUISkin skin;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            cleared = true;
        }
    }

    public virtual void OnGUI()
    {
        bool flag = true;
        int width = Screen.width;
        int height = Screen.height;

        // The button is drawn only while cleared is true, so it appears only while the player is
        // inside the trigger.
        if (cleared == flag)
        {
            GUI.skin = skin;
            if (GUI.Button(new Rect(width / 3, height / 3, 278, 78), "次のステージへ進む","tuginostage"))
            {
                audio.PlayOneShot(pushSE);
                buttonon = true;
            }
        }

        // Once set, buttonon stays true, so this block runs on each later OnGUI call as well.
        if (buttonon == flag)
        {
            GameObject player = GameObject.FindWithTag("Player");
            cleared = false;
            GameObject.Destroy(player);
            Application.LoadLevel("stage04b");
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        bool flag = true;
        // Any collider leaving the trigger clears the flag, not only the player.
        if (cleared == flag)
        {
            cleared = false;
        }
    }
}
