/*
 * A timeup call destroys the whole game object this component sits on.
 */
using UnityEngine;

[System.Serializable]
public class Player_timeup_05 : MonoBehaviour
{
	
	
	public virtual void timeup() {Destroy(gameObject);}
}
