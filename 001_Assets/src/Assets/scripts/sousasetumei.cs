/*
 * Holds a public int named texture; its OnGUI callback draws nothing.
 */
using UnityEngine;

public class sousasetumei : MonoBehaviour {

    public int texture;

    void OnGUI() {
	}
}
