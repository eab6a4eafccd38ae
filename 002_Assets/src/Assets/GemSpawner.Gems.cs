/*
 * Four gem transforms for GemSpawner, which Levels fills with placeholder prefabs.
 */
using UnityEngine;

public partial class GemSpawner : MonoBehaviour {

	public Transform gem1;
	public Transform gem2;
	public Transform gem3;
	public Transform gem4;
}
