/*
 * On a FallDown message or call, the whole game object is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class Player_falldown : MonoBehaviour 
{
	
	
	public virtual void FallDown() {
		
		Destroy(gameObject);
		
	}
}
