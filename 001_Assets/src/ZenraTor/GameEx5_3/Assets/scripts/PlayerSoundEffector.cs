/*
 * Plays player sound effects through this object's AudioSource, with one public method per clip so
 * other objects can trigger them by name with SendMessage, as Gun does with knifeshot. walkse and
 * runse throttle themselves with separate countdowns, so calling them every frame plays a step
 * sound only every 0.5 or 0.3 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerSoundEffector : MonoBehaviour {
    private float Timer;
    private float rTimer;
    public AudioClip walkSE;
    public AudioClip runSE;
    public AudioClip jumpSE;
    public AudioClip highjumpSE;
    public AudioClip tyakutiSE;
    public AudioClip waterSE;
    public AudioClip reverSE;
    public AudioClip knifeSE;
    public AudioClip fukurodieSE;
    public AudioClip fukuroatkSE;
    public AudioClip marubadmgSE;

	// Use this for initialization
    public PlayerSoundEffector()
    {
        Timer = 0.5f;
        rTimer = 0.3f;
    }
	
    public virtual void walkse()
    {
        // Counts down by frame time; at 60 fps about 30 calls pass before the sound plays, and the
        // very first step also waits the full 0.5 s.
        if (Timer > 0)
        {
            Timer = Timer - Time.deltaTime;
        }
        if (Timer <= 0)
        {
            audio.PlayOneShot(walkSE);
            Timer = 0.5f;
        }
    }

    public virtual void runse()
    {
        if (rTimer > 0)
        {
            rTimer = rTimer - Time.deltaTime;
        }
        if (rTimer <= 0)
        {
            audio.PlayOneShot(runSE);
            // Resets to the run interval, shorter than the 0.5 s walk interval.
            rTimer = 0.3f;
        }
    }

    public virtual void tyakutise()
    {
        audio.PlayOneShot(tyakutiSE);
    }

    public virtual void normaljumpse()
    {
        audio.PlayOneShot(jumpSE);
    }

    public virtual void highjumpse()
    {
        audio.PlayOneShot(highjumpSE);
    }

    public virtual void WaterInse()
    {
        audio.PlayOneShot(waterSE);
    }

    public virtual void revermove()
    {
        audio.PlayOneShot(reverSE);
    }

    public virtual void knifeshot()
    {
        audio.PlayOneShot(knifeSE);
    }

    public virtual void fukurodie()
    {
        audio.PlayOneShot(fukurodieSE);
    }

    public virtual void fukuroatk()
    {
        audio.PlayOneShot(fukuroatkSE);
    }

    public virtual void marubadmg()
    {
        audio.PlayOneShot(marubadmgSE);
    }
}
