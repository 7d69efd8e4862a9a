/*
 * Moves a character controller each physics step with a constant downward pull. When axis input is
 * strong enough, it also turns the object toward the input and walks it along the new facing.
 */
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
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Reset every step, so gravity does not build up and the fall speed stays at gravity units
		// per second.
		moveDirection = Vector3.zero;
		moveDirection.y -= gravity;
		Vector3 inputDirection = new Vector3(Input.GetAxis("Horizontal"), 0.0f, Input.GetAxis("Vertical"));
		// Input of 0.1 or less keeps the current facing and adds no walk.
		if (inputDirection.magnitude > 0.1f)
		{
			transform.rotation = Quaternion.LookRotation(inputDirection);
			// A walk of 2 units per second is added along the facing just set.
			moveDirection += transform.forward * 2;
		}
		controller.Move(moveDirection * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
