/*
 * Plays the walk animation at half speed, slides the object left by spd every frame, and plays
 * walkSE about every 0.5 s.
 */
using UnityEngine;

public class op_twelanime : MonoBehaviour {

	private float Timer = 0.5f;
	
	public float spd = 0.01f;
	public AudioClip walkSE;
	
	// Use this for initialization
	void Start () {
		
		animation["walk"].speed=0.5f;
		
		animation.Play("walk" );
	}
	
	// Update is called once per frame
	void Update () {
	
	// Counts down only while positive; reaching zero plays the step sound and resets the timer to
	// 0.5.
	if(Timer <= 0){}
            else
            Timer -= Time.deltaTime;
	
	 if (Timer <= 0)
        {
        	audio.PlayOneShot(walkSE);
            Timer = 0.5f;
        }
	 
	        //ちょっと画面ずれてく
        	Vector3 pos = transform.position;
        	pos.x = transform.position.x - spd;
        	transform.position = pos;
	}
}
