/*
 * Moves a CharacterController relative to the main camera with walk, run and jump, and picks
 * animations to match. Each Update rebuilds the horizontal velocity from input only while the
 * controller is grounded and attack is false. In the air, the velocity from the last grounded
 * frame is kept and gravity accumulates on it. Running sets jumphigh, so a jump pressed on a later
 * grounded frame becomes a high jump. Sound cues are sent by message to the object tagged char.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerController5 : MonoBehaviour {
    public float walkSpeed;
    public float gravity;
    public float jumpSpeed;
    public bool attack;
    private bool wasGrounded;
    public bool run;
    private Vector3 velocity;
    private bool jumphigh;

    public PlayerController5()
    {
        // With these defaults, walking moves at 10 units per second per unit of input.
        walkSpeed = 10;
        gravity = 20;
        jumpSpeed = 8;
        velocity = Vector3.zero;
    }
	// Use this for initialization
	public virtual void Start ()
    {
        // Walk and run animations play at half speed.
        animation["walk"].speed = 0.5f;
        animation["run"].speed = 0.5f;
	}
	
	// Update is called once per frame
	public virtual void Update ()
    {
        bool flag = true;
	    CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));

        if (controller.isGrounded)
        {
            // wasGrounded holds the previous frame's state, so this fires only on the first
            // grounded frame after being airborne.
            if (!wasGrounded)
            {
                GameObject.FindWithTag("char").SendMessage("tyakutise");
            }
            if (attack == false)
            {
                // This value is replaced a few lines below by the camera-relative velocity.
                velocity = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));

                Transform camera = Camera.main.transform;
                Vector3 cameraForward = camera.TransformDirection(Vector3.forward);
                // Flattening to the ground plane before normalizing keeps a tilted camera from
                // slowing movement.
                cameraForward.y = 0;
                cameraForward = cameraForward.normalized;

                // Rotates forward 90 degrees clockwise about Y. For example, forward (0,0,1) gives
                // right (1,0,0).
                Vector3 cameraRight = new Vector3(cameraForward.z, 0, -cameraForward.x);


                // Raw axes are -1, 0 or 1, so a diagonal input gives a length of about 1.41.
                float v = Input.GetAxisRaw("Vertical");
                float h = Input.GetAxisRaw("Horizontal");

                velocity = (h * cameraRight + v * cameraForward);

                // Zero input leaves velocity at zero. LookRotation is called only for a non-zero
                // vector, so the facing is kept while standing still.
                if (velocity == Vector3.zero)
                {
                    velocity = velocity.normalized;
                }
                else
                {
                    transform.rotation = Quaternion.LookRotation(velocity);
                }
            }

            // The jump test runs before the walk and run branch, so jumphigh still holds the value
            // from the previous frame.
            if (attack == false && Input.GetButtonDown("Jump"))
            {
                if (jumphigh == flag)
                {
                    GameObject.FindWithTag("char").SendMessage("highjumpse");
                    // With the defaults, the horizontal direction is scaled by 50 and the vertical
                    // speed becomes 9.6.
                    velocity *= walkSpeed * 5;
                    velocity.y = jumpSpeed * 1.2f;
                }
                else
                {
                    GameObject.FindWithTag("char").SendMessage("normaljumpse");
                    // With the defaults, the horizontal direction is scaled by 20 and the vertical
                    // speed becomes 8.
                    velocity *= walkSpeed *2;
                    velocity.y = jumpSpeed;
                }
                animation.Play("jump");
                jumphigh = false;
            }
            else if (attack == false && velocity.magnitude > 0.5f)
            {
                if (run == false)
                {
                    // The walk sound is sent only when the previous frame was not running.
                    GameObject.FindWithTag("char").SendMessage("walkse");
                }
                run = false;

                // Cleared here and set again below only while Fire3 is held, so walking without
                // running loses the high jump.
                jumphigh = false;
                animation.CrossFade("walk", 0.1f);
                transform.LookAt(transform.position + velocity);
                velocity *= walkSpeed;

                if (Input.GetButton("Fire3"))
                {
                    run = true;

                    GameObject.FindWithTag("char").SendMessage("runse");

                    jumphigh = true;
                    animation.CrossFade("run", 0.1f);

                    transform.LookAt(transform.position + velocity);

                    // This second multiply stacks on the one above, so running with the default
                    // walkSpeed moves at 100 times the input direction.
                    velocity *= walkSpeed;

                    if (Input.GetButtonUp("Fire3"))
                    {
                        run = false;
                    }
                }
            }
            else
            {
                // Standing still, or any grounded frame while attack is true, resets run and
                // jumphigh.
                run = false;
                jumphigh = false;
                animation.Play("idle");
            }
        }

        // While airborne, the jump animation is faded in again whenever it stops playing.
        if (!controller.isGrounded && !animation.IsPlaying("jump"))
        {
            animation.CrossFade("jump",0.5f);
        }

        // Stored after the landing check so the next frame can detect the moment of landing.
        wasGrounded = controller.isGrounded;

        // Gravity is applied every frame. In the air, velocity.y builds up, for example by 0.32
        // per frame at 60 frames per second with the default gravity of 20.
        velocity.y -= gravity * Time.deltaTime;
        controller.Move(velocity * Time.deltaTime);
	}
}
