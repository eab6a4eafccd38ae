using UnityEngine;
using System.Collections;

[System.Serializable]
public class camera_yure : MonoBehaviour 
{
	
	public virtual IEnumerator yure () {
		//panch_01
		var x1 = transform.position.x + 0.5f;
		
		var wk11 = transform.position;
		wk11.x = x1;
		transform.position = wk11;
		
		yield return new WaitForSeconds (0.1f);	
		
		var x2 = transform.position.x - 1.0f;
		
		var wk12 = transform.position;
		wk12.x = x2;
		transform.position = wk12;
		
		yield return new WaitForSeconds (0.1f);
		
		var x3 = transform.position.x + 0.5f;
		
		var wk13 = transform.position;
		wk13.x = x3;
		transform.position = wk13;
		
		//panch_02
		var y1 = transform.position.y + 0.5f;
		
		var wk21 = transform.position;
		wk21.y = y1;
		transform.position = wk21;
		
		yield return new WaitForSeconds (0.1f);	
		
		var y2 = transform.position.y - 0.5f;
		
		var wk22 = transform.position;
		wk22.y = y2;
		transform.position = wk22;
		
		yield return new WaitForSeconds (0.1f);	
		
		
		
	}
}
