/*
 * Keeps a kill score raised by Scoreplus and draws an HP label and the kill count; TimeUp sends
 * the score to the Player-tagged object as Myscore and stops drawing.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerStatus_03 : MonoBehaviour {
    private int score;
    public GUISkin skin;

    public virtual void Scoreplus(int amount)
    {
        score = score + amount;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        int width = Screen.width;
        int height = Screen.height;
        GUI.Label(new Rect(10, 10, width / 2, height / 4), "HP" , "score");
        GUI.Label(new Rect(10, 60, width / 2, height / 4), "仕留めた数: " + score,"score");
    }

    public virtual void TimeUp()
    {

        GameObject.FindWithTag("Player").SendMessage("Myscore",score);
        this.enabled = false;
    }
}
