/*
 * On each ApplyDamage message, grows the object by 0.5 on every axis; big stays true for half a
 * second afterwards.
 */
using UnityEngine;
using System.Collections;

public class impluse : MonoBehaviour {

	public bool big;

	void ApplyDamage (int amount) {
		big = true;
		StartCoroutine(Grow());
		
	}
	
	IEnumerator Grow(){
		if(big==true){
			Vector3 scale = transform.localScale;
			scale.x +=0.5f;
			scale.y +=0.5f;
			scale.z +=0.5f;
			transform.localScale = scale;
			yield return new WaitForSeconds(0.5f);
			big =false;
		}
	}
}
