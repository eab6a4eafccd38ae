/*
 * Final goal. Five public flags can be raised by the methods named after them. While an object
 * tagged Player is inside the trigger, an end-game button is shown. Pressing it plays a sound and
 * loads ed00 if all five flags are set, and ed04b otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Goal05 : MonoBehaviour {
    public AudioClip pushSE;
    private bool cleared;
    private bool buttonon;
    public GUISkin skin;
    public bool box;
    public bool dm;
    public bool tama;
    public bool gold;
    public bool coin;

    /// <summary>
    /// Each of these setters only sets its flag to true, and no code here sets a flag back to
    /// false.
    /// </summary>
    public virtual void boxcomp()
    {
        box = true;
    }

    public virtual void dmcomp()
    {
        dm = true;
    }

    public virtual void tamacomp()
    {
        tama = true;
    }

    public virtual void goldcomp()
    {
        gold = true;
    }

    public virtual void coincomp()
    {
        coin = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player") {
            cleared = true;
        }
    }

    public virtual void OnGUI()
    {
        bool flag = true;
        int width = Screen.width;
        int height = Screen.height;
        // The skin is applied on every OnGUI call, even while no button is drawn.
        GUI.skin = skin;

        if (cleared == flag )
        {
            if (GUI.Button(new Rect(width / 3, height / 3, 278, 78), "脱出してゲームを終了する","endgame")) {
                audio.PlayOneShot(pushSE);
                // For example, if box, dm, tama and gold are set but coin is not, the else branch
                // loads ed04b.
                if (box == flag && dm == flag && tama == flag && gold == flag && coin == flag)
                {
                    Application.LoadLevel("ed00");
                }
                else
                {
                    Application.LoadLevel("ed04b");
                }
            }
        }
    }

    /// <summary>
    /// Any collider leaving the trigger hides the button, not only the player.
    /// </summary>
    public virtual void OnTriggerExit(Collider other)
    {
        bool flag = true;
        if (cleared == flag)
        {
            cleared = false;
        }
    }
}
