/*
 * Empty MonoBehaviour component that adds no fields or behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class Player_Message : MonoBehaviour {
}
