/*
 * Open logs a fixed message, then destroys the GameObject this component is attached to.
 */
using UnityEngine;

public class stage05_doa : MonoBehaviour {
    public void Open(int amount) {
        Debug.Log("todoita");
        Destroy(gameObject);
    }
}
