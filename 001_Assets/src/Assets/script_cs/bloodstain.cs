/*
 * Leaves a blood prefab at this object's pose, then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class bloodstain : MonoBehaviour
{
	
	public GameObject bloodPrefab;
	
	// 血痕を出して自身を削除する
	public virtual void blood () {
		Instantiate(bloodPrefab, transform.position, transform.rotation );
		Destroy(gameObject);
		
	}
}
