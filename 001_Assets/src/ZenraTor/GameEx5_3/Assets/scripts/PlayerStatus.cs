/*
 * Counts collected treasures by kind and shows each count as a label in the skin's otakara style:
 * box for chests, dm for gems, tama for ores, gold for gold bars (raised by CatchJunkin) and coin
 * for coins. When a count equals its target (3 chests, 2 gems, 2 ores, 2 gold bars, 3 coins), the
 * label reads COMPLETE and the matching boxcomp, dmcomp, tamacomp, goldcomp or coincomp message
 * goes to the Goal-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerStatus : MonoBehaviour {
    public GUISkin skin;
    private int box;
    private int dm;
    private int tama;
    private int gold;
    private int coin;

    /// <summary>
    /// Accepts ApplyDamage messages without changing any count.
    /// </summary>
    public virtual void ApplyDamage(int amount)
    {
    }

    public virtual void CatchBox(int amount)
    {
        box = box + amount;
    }

    public virtual void CatchDm(int amount)
    {
        dm = dm + amount;
    }

    public virtual void Catchtama(int amount)
    {
        tama = tama + amount;
    }

    public virtual void CatchJunkin(int amount)
    {
        gold = gold + amount;
    }

    public virtual void CatchCoin(int amount)
    {
        coin = coin + amount;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        int width = Screen.width;
        int height = Screen.height;
        // Tested with ==, so a count past its target shows the number again; the message is
        // re-sent on every OnGUI call, which Unity may make several times a frame, so Goal must
        // tolerate repeats.
        if (box == 3)
        {
            GUI.Label(new Rect(10, 10, width / 2, height / 4), "宝箱 : " + "COMPLETE！","otakara");
            GameObject.FindWithTag("Goal").SendMessage("boxcomp");
        }
        else
        {
            // Labels are stacked 25 pixels apart, from y 10 to 110.
            GUI.Label(new Rect(10, 10, width / 2, height / 4), "宝箱 : " + box,"otakara");
        }

        if (dm == 2)
        {
            GUI.Label(new Rect(10, 35, width / 2, height / 4), "宝石 : " + "COMPLETE！","otakara");
            GameObject.FindWithTag("Goal").SendMessage("dmcomp");
        }
        else
        {
            GUI.Label(new Rect(10, 35, width / 2, height / 4), "宝石 : " + dm, "otakara");
        }

        if (tama == 2)
        {
            GUI.Label(new Rect(10, 60, width / 2, height / 4), "鉱石 : " + "COMPLETE！", "otakara");
            GameObject.FindWithTag("Goal").SendMessage("tamacomp");
        }
        else
        {
            GUI.Label(new Rect(10, 60, width / 2, height / 4), "鉱石 : " + tama, "otakara");
        }

        if (gold == 2)
        {
            GUI.Label(new Rect(10, 85, width / 2, height / 4), "金塊 : " + "COMPLETE！", "otakara");
            GameObject.FindWithTag("Goal").SendMessage("goldcomp");
        }
        else
        {
            GUI.Label(new Rect(10, 85, width / 2, height / 4), "金塊 : " + gold, "otakara");
        }

        if (coin == 3)
        {
            GUI.Label(new Rect(10, 110, width / 2, height / 4), "コイン : " + "COMPLETE！", "otakara");
            GameObject.FindWithTag("Goal").SendMessage("coincomp");
        }
        else
        {
            GUI.Label(new Rect(10, 110, width / 2, height / 4), "コイン : " + coin, "otakara");
        }
    }
}
