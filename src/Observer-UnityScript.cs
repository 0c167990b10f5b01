/*
 * Two Unity components. One destroys its GameObject after a delay set when Awake runs, and can
 * detach its children first so they outlive it. The other moves a CharacterController every
 * physics step: steering and jumping are read only when the last move hit ground, and gravity
 * lowers vertical speed on every step.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {

public float timeOut;

public bool detachChildren;

public TimedObjectDestructor()
{
    this.timeOut = 1F;
}

public virtual void  Awake()
{
    // The delay is read once here, so changing timeOut later does not reschedule; the default of 1
    // destroys one second after Awake.
    Invoke("DestroyNow", this.timeOut);
}

public virtual void  DestroyNow()
{
    if (this.detachChildren) {
        // Detaching first keeps the children in the scene instead of destroying them with the
        // parent.
        transform.DetachChildren();
    }
    UnityEngine.Object.DestroyObject(this.gameObject);
}

public virtual void  Main()
{
}

}

[System.Serializable]
[UnityEngine.RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour {

public float speed;

public float jumpSpeed;

public float gravity;

private Vector3 moveDirection;

private bool grounded;

public FPSWalker()
{
    this.speed = 6F;
    this.jumpSpeed = 8F;
    this.gravity = 20F;
    this.moveDirection = Vector3.zero;
}

public virtual void  FixedUpdate()
{
    if (this.grounded) {
        this.moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        this.moveDirection = transform.TransformDirection(this.moveDirection);
        this.moveDirection *= this.speed;
        if (Input.GetButton("Jump")) {
            this.moveDirection.y = this.jumpSpeed;
        }
    }
    // While airborne, moveDirection keeps its last value and only y changes; at gravity 20 and a
    // 0.02 step, y drops by 0.4 per step.
    this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime;
    CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
    CollisionFlags flags = controller.Move(this.moveDirection * Time.deltaTime);
    // The next step's input depends on whether this move collided below.
    this.grounded = (flags & CollisionFlags.Below) != 0;
}

public virtual void  Main()
{
}

}
