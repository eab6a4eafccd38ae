/*
 * Moves this object along +z each frame and, on Fire1, throws a bulletPrefab instance toward the
 * world point under the mouse cursor, announcing each throw to the Player-tagged object with a
 * knifeshot message.
 */
using System;
using UnityEngine;

[Serializable]
public class Gun : MonoBehaviour {
    public float spd;
    public GameObject bulletPrefab;
    public float initialVelocity;
    private Vector3 velocity;

	// Use this for initialization
    public Gun()
    {
        spd = 0.02f;
    }
    public virtual void Start()
    {
        
    }
	
	// Update is called once per frame
    public virtual void Update()
    {
        // Advances spd per frame, not per second, so the travel speed depends on frame rate.
        transform.position = new Vector3(transform.position.x,
            transform.position.y,
            (transform.position.z + spd));

        if (Input.GetButtonDown("Fire1"))
        {
            GameObject.FindWithTag("Player").SendMessage("knifeshot");

            GameObject bullet = (GameObject)GameObject.Instantiate(bulletPrefab, transform.position, transform.rotation);

            //カーソルと同位置に投げる
            Vector3 mousePosition = Input.mousePosition;
            // The cursor point is taken 10 units in front of the camera component attached to this
            // same object.
            mousePosition.z = 10.0f;

            Vector3 target = camera.ScreenToWorldPoint(mousePosition);

            Vector3 direction = (target - transform.position).normalized;

             //bulletを前方(カーソルのある方向)に向かせて飛ばす
            bullet.transform.LookAt(target);

            bullet.rigidbody.velocity = direction * initialVelocity;
        }
    }

    public virtual void TimeUp()
    {
        this.enabled = false;
    }

}
