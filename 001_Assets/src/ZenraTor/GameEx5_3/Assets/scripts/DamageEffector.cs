/*
 * Flashes this object's material red for 0.3 seconds when ApplyDamage runs as a coroutine, then
 * restores the color that Start cached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DamageEffector : MonoBehaviour {
    private bool effectFlag;
    private Color originalColor;

	// Use this for initialization
    public virtual void Start()
    {
        originalColor = renderer.material.color;
    }

	// Update is called once per frame
    public virtual void Update()
    {
        if (effectFlag)
        {
            // Multiplying scales alpha too; |sin(40t)| repeats every π/40 ≈ 0.079 s, giving about
            // four pulses in 0.3 s.
            renderer.material.color = Color.red * Mathf.Abs(Mathf.Sin(40 * Time.time));
        }
    }

    public virtual System.Collections.IEnumerator ApplyDamage(int amount)
    {
        effectFlag = true;
        yield return new WaitForSeconds(0.3f);
        effectFlag = false;
        renderer.material.color = originalColor;
    }
}
