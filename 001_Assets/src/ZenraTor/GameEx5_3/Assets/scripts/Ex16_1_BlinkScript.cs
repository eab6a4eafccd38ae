/*
 * Hides and shows this object's renderer. Nothing happens for the first 5 seconds, then it toggles
 * once and again every 3 seconds after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Ex16_1_BlinkScript : MonoBehaviour {
    private float sumTime;
    private float intervalTime;

    public Ex16_1_BlinkScript()
    {
        // Starting at 3 makes the first toggle fire on the first frame after the delay.
        intervalTime = 3;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        sumTime += Time.deltaTime;

        if (sumTime > 5)
        {
            intervalTime += Time.deltaTime;
            if (intervalTime >= 3)
            {
                intervalTime = 0;
                gameObject.renderer.enabled = !gameObject.renderer.enabled;
            }
        }
    }
}
