/*
 * Pressing X plays the attack animation unless it is already playing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class attack : MonoBehaviour 
{
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.X) )
		            StartCoroutine(myaction());	
	        }

			
	public virtual IEnumerator myaction ()
			{
		// The check means repeated presses do not restart a clip mid-swing.
		if (!animation.IsPlaying("attack")) {

			animation.Play ("attack");
			yield return new WaitForSeconds(1);
		}
			}
}
