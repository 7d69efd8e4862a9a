using System;
using UnityEngine;

[Serializable]
public class FPS : MonoBehaviour
{
	private Vector3 moveDirection = Vector3.zero;

	public float gravity = 20.0f;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		CharacterController component = (CharacterController)GetComponent(typeof(CharacterController));
		// Reset every step so gravity never accumulates: the fall speed stays constant rather than
		// accelerating.
		moveDirection = Vector3.zero;
		moveDirection.y -= gravity;
		Vector3 vector = new Vector3(Input.GetAxis("Horizontal"), 0.0f, Input.GetAxis("Vertical"));
		// Input under 0.1 keeps the current facing and adds no walk.
		if (!(vector.magnitude <= 0.1f))
		{
			transform.rotation = Quaternion.LookRotation(vector);
			moveDirection += transform.forward * 2;
		}
		// With a 0.02 s step and gravity 20, this drops 0.4 units per step.
		component.Move(moveDirection * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
