/*
 * Tracks player life from 100, lowering it on ApplyDamage and drawing a health bar on every OnGUI
 * pass, with aTexture as the frame and bTexture as a fill whose width follows life. When life
 * reaches 0 it adds Retry (stage03) and Give Up (title) buttons, each playing pushSE first. TimeUp
 * disables the component, which stops the drawing.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerLife : MonoBehaviour {
    public Texture aTexture;
    public Texture bTexture;
    public int life;
    public AudioClip pushSE;
    
    public PlayerLife()
    {
        life = 100;
    }

    public virtual void ApplyDamage(int amount)
    {
        life -= amount;
        // Each hit sends yure to the MainCamera-tagged object, even when life is already 0.
        GameObject.FindWithTag("MainCamera").SendMessage("yure");
        // The clamp holds life at 0, so the game-over branch below, which tests for exactly 0, is
        // reached.
        if (life <= 0) {
            life = 0;
        }
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(65, 15, 407, 25), aTexture,
            ScaleMode.StretchToFill, true, 10);

        // Fill width is 35 pixels per 10 life (life 70 gives 245); only the multiples of ten from
        // 0 to 100 draw a fill, and any other value shows the frame alone.
        if (life == 100)
        {
            GUI.DrawTexture(new Rect(110, 20, 350, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
         else if (life == 90)
        {
            GUI.DrawTexture(new Rect(110, 20, 315, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
        else if (life == 80)
        {
            GUI.DrawTexture(new Rect(110, 20, 280, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
        else if (life == 70)
        {
            GUI.DrawTexture(new Rect(110, 20, 245, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
         else if (life == 60)
        {
            GUI.DrawTexture(new Rect(110, 20, 210, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
         else if (life == 50)
         {
             GUI.DrawTexture(new Rect(110, 20, 175, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
         }
         else if (life == 40)
         {
             GUI.DrawTexture(new Rect(110, 20, 140, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
         }
         else if (life == 30)
        {
            GUI.DrawTexture(new Rect(110, 20, 105, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
        else if (life == 20)
        {
            GUI.DrawTexture(new Rect(110, 20, 70, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
        else if (life == 10)
        {
            GUI.DrawTexture(new Rect(110, 20, 35, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
        }
        else if (life == 0)
        {
            GUI.DrawTexture(new Rect(110, 20, 0, 15), bTexture,
            ScaleMode.StretchToFill, true, 10);
            // Same button layout as the fall-down screens: 2/7 and 4/7 across, halfway down, a
            // sixth of the width wide.
            int width = Screen.width;
            int height = Screen.height;

            if (GUI.Button(new Rect(width * 2 / 7, height * 3 / 6, width * 1 / 6, 50), "リトライ"))
            {
                audio.PlayOneShot(pushSE);
                Application.LoadLevel("stage03");
            }
            if (GUI.Button(new Rect(width * 4 / 7, height * 3 / 6, width * 1 / 6, 50), "あきらめる"))
            {
                audio.PlayOneShot(pushSE);
                Application.LoadLevel("title");
            }
        }
    }

    public virtual void TimeUp()
    {
        this.enabled = false;
    }
}
