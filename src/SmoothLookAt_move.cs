/*
 * Places a camera relative to target after other updates. In smooth mode it sits distance units
 * back along world Z from target, at 5 above "player"'s height; otherwise it only turns to look at
 * target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt_move : MonoBehaviour
{
	public Transform target;

	public float damping = 6.0f;

	public bool smooth = true;

	public float distance = 10.0f;

	public float height = 5.0f;

	public virtual void LateUpdate()
	{
		if (target)
		{
			if (smooth)
			{
				transform.position = target.position;
				// With distance 10 and target at (2, 1, 0), the camera goes to (2, 1, -10) before
				// its height is replaced.
				transform.position = transform.position - Vector3.forward * distance;
				Vector3 position = transform.position;
				position.y = GameObject.Find("player").transform.position.y + 5;
				transform.position = position;
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}

	public virtual void Start()
	{
		// freezeRotation keeps physics from turning the camera when it has a rigidbody.
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public virtual void Main()
	{
	}
}
