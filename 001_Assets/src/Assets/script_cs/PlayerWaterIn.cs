/*
 * Spawns the water effect prefab at this object's pose, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class PlayerWaterIn : MonoBehaviour 
{
	
	public GameObject waterEF01Prefab;
	
	
	
	public virtual void WaterIn() {
		
		Instantiate(waterEF01Prefab, transform.position, transform.rotation);
    	Destroy(gameObject);
		
	}
}
