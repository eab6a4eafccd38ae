/*
 * While keys 1 to 4 are held, clones the matching gem each frame and drops it at a random point
 * within spread of this object.
 */
using UnityEngine;

public partial class GemSpawner : MonoBehaviour {

	public float spread;

	public GemSpawner(){
		// Default radius: with 5, gems land up to 5 units away.
		spread = 5;
	}
	void Update () {
		// GetKey is true on every frame the key stays down, so holding it spawns one gem per
		// frame.
		if(Input.GetKey ("1")){
			Transform newGem1 = Instantiate (gem1);
			newGem1.position = transform.position + Random.insideUnitSphere*spread;
		}
		if(Input.GetKey ("2")){
			Transform newGem2 = Instantiate (gem2);
			newGem2.position = transform.position + Random.insideUnitSphere*spread;
		}
		if(Input.GetKey ("3")){
			Transform newGem3 = Instantiate (gem3);
			newGem3.position = transform.position + Random.insideUnitSphere*spread;
		}
		if(Input.GetKey ("4")){
			Transform newGem4 = Instantiate (gem4);
			newGem4.position = transform.position + Random.insideUnitSphere*spread;
		}
	}
}
