/*
 * Destroys its own GameObject when it receives a Togeitai call.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerDamage : MonoBehaviour {

    public PlayerDamage()
    {
    }
    public virtual void Togeitai()
    {
        GameObject.Destroy(gameObject);
    }
}
