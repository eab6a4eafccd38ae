/*
 * Rolls this object back and forth along z between 180 and 220, spinning it about its local x
 * axis. After any trigger contact it plays a sound through the object tagged "dmse", sends "blood"
 * to the player and shows two buttons that load "stage02" or "title".
 */
using UnityEngine;

public class spikeball01 : MonoBehaviour {

    public float velocity = 0.1f;
    public float rtt = 0.12f;

    private bool kirikae = false;

    private int position = 0;

    private bool DM = false;

    void OnTriggerEnter (Collider other) {
    GameObject.FindWithTag("dmse").SendMessage("togeSE");
    GameObject.FindWithTag("Player").SendMessage("blood");
   // DM is never cleared, so once set the buttons are drawn on every GUI pass until a scene loads.
   DM = true;
   }

    void Update () {
        bool flag = true;

        if(kirikae == false) {
             Vector3 pos = transform.position;
             pos.z += velocity;
             transform.position = pos;
             Quaternion rot = transform.rotation;
             rot *= Quaternion.Euler(rtt, 0, 0);
             transform.rotation = rot;
             // The cast truncates, so travel reverses while z is in [220, 221) and again in [180,
             // 181); velocity is added once per frame, so a step under 1 is needed to land inside
             // those bands.
             position = (int)transform.position.z;
             if(position == 220) kirikae = true;
        } else if (kirikae == flag) {
             Vector3 pos = transform.position;
             pos.z -= velocity;
             transform.position = pos;
             Quaternion rot = transform.rotation;
             rot *= Quaternion.Euler(-rtt, 0, 0);
             transform.rotation = rot;
             position = (int)transform.position.z;
             if(position == 180) kirikae = false;
        }



    }

    void OnGUI() {
        bool flag = true;
        int width = Screen.width;
        int height = Screen.height;

        if(DM == flag) {
        if(GUI.Button(new Rect(width*2/7,height*3/6,width*1/6,50), "リトライ")) Application.LoadLevel("stage02");
        if(GUI.Button(new Rect(width*4/7,height*3/6,width*1/6,50), "あきらめる")) Application.LoadLevel("title");
       }
    }
}
