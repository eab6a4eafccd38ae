/*
 * Shows the Stage 04 start message in the start_message style for five seconds after Start, then
 * disables itself, which also stops Unity calling its OnGUI.
 */
using UnityEngine;

public class gamestarter04 : MonoBehaviour {

    public GUISkin skin;
    private float	timer;
		
	void Start () {

        timer = 5.0f;
	}

    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            enabled = false;
        }
    }
    
    void OnGUI()
    {
        if (timer <= 5 && timer > 0)
        {
            int W = Screen.width;
            int H = Screen.height;

            GUI.skin = skin;

            GUI.Label(new Rect(0, 0, W, H), "Stage 04　- 仕掛けをくぐり抜けろ！ -", "start_message");
        }

    }
}
