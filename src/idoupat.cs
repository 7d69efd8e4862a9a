/*
 * Moves its object by one of several patterns each frame. Pattern 0 spins it about one axis,
 * pattern 1 swings it back and forth along one axis around firstpos, pattern 2 circles it around
 * firstpos, and any other value leaves it still. axis picks the line, spin axis or plane.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class idoupat : MonoBehaviour
{
	/// <summary>
	/// Only 0, 1 and 2 move the object; 3 and any other value do nothing.
	/// </summary>
	public int pattern;

	/// <summary>
	/// Compared exactly with lowercase "x", "y" and "z"; any other text leaves the object unmoved.
	/// </summary>
	public string axis = "x";

	/// <summary>
	/// In pattern 0 this is degrees per second. In pattern 2 it is radians added per frame with no
	/// deltaTime, so 0.02 at 60 frames per second is 1.2 radians per second, or about 5.2 seconds
	/// per circle.
	/// </summary>
	public float speed = 0.02f;

	public float RadiusX = 0.15f;

	public float RadiusY = 0.15f;

	public float RadiusZ = 0.15f;

	public float speedX = 3.0f;

	public float speedY = 3.0f;

	public float speedZ = 3.0f;

	/// <summary>
	/// Held as boxed objects and unboxed to float when the position is built.
	/// </summary>
	public object PositionX;

	public object PositionY;

	public object PositionZ;

	public GameObject target;

	public float radius = 0.15f;

	/// <summary>
	/// Grows by speed every pattern-2 frame and is never wrapped.
	/// </summary>
	public float angle;

	public float ty;

	public GameObject firstpos;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (pattern == 0)
		{
			if (axis == "x")
			{
				transform.Rotate(speed * Time.deltaTime, 0 * Time.deltaTime, 0 * Time.deltaTime);
			}
			if (axis == "y")
			{
				transform.Rotate(0 * Time.deltaTime, speed * Time.deltaTime, 0 * Time.deltaTime);
			}
			if (axis == "z")
			{
				transform.Rotate(0 * Time.deltaTime, 0 * Time.deltaTime, speed * Time.deltaTime);
			}
		}
		if (pattern == 1)
		{
			if (axis == "x")
			{
				// The sine offset swings X by up to RadiusX: with 0.15 and speedX 3, the object
				// moves ±0.15 around firstpos every 2π/3 ≈ 2.09 seconds.
				PositionX = firstpos.transform.position.x + RadiusX * Mathf.Sin(Time.time * speedX);
				PositionY = firstpos.transform.position.y;
				PositionZ = firstpos.transform.position.z;
			}
			if (axis == "y")
			{
				PositionX = firstpos.transform.position.x;
				PositionY = firstpos.transform.position.y + RadiusY * Mathf.Sin(Time.time * speedY);
				PositionZ = firstpos.transform.position.z;
			}
			if (axis == "z")
			{
				PositionX = firstpos.transform.position.x;
				PositionY = firstpos.transform.position.y;
				PositionZ = firstpos.transform.position.z + RadiusZ * Mathf.Sin(Time.time * speedZ);
			}
			// Y and Z are copied from firstpos, so only the chosen axis differs from it.
			gameObject.transform.position = new Vector3(RuntimeServices.UnboxSingle(PositionX), RuntimeServices.UnboxSingle(PositionY), RuntimeServices.UnboxSingle(PositionZ));
		}
		if (pattern == 2)
		{
			// target is only tested here; both branches place the object the same way.
			if (target == null)
			{
				// The axis letter picks the circle's plane: "x" circles in X–Z, "y"
				// in Y–Z, "z" in X–Y.
				if (axis == "x")
				{
					// At angle 0 the object sits at firstpos + (radius, 0, 0), and at angle π/2 at
					// firstpos + (0, 0, radius).
					transform.position = new Vector3(firstpos.transform.position.x + Mathf.Cos(angle) * radius, firstpos.transform.position.y, firstpos.transform.position.z + Mathf.Sin(angle) * radius);
					angle += speed;
				}
				if (axis == "y")
				{
					transform.position = new Vector3(firstpos.transform.position.x, firstpos.transform.position.y + Mathf.Cos(angle) * radius, firstpos.transform.position.z + Mathf.Sin(angle) * radius);
					angle += speed;
				}
				if (axis == "z")
				{
					transform.position = new Vector3(firstpos.transform.position.x + Mathf.Cos(angle) * radius, firstpos.transform.position.y + Mathf.Sin(angle) * radius, firstpos.transform.position.z);
					angle += speed;
				}
			}
			if (target != null)
			{
				if (axis == "x")
				{
					transform.position = new Vector3(firstpos.transform.position.x + Mathf.Cos(angle) * radius, firstpos.transform.position.y, firstpos.transform.position.z + Mathf.Sin(angle) * radius);
					angle += speed;
				}
				if (axis == "y")
				{
					transform.position = new Vector3(firstpos.transform.position.x, firstpos.transform.position.y + Mathf.Cos(angle) * radius, firstpos.transform.position.z + Mathf.Sin(angle) * radius);
					angle += speed;
				}
				if (axis == "z")
				{
					transform.position = new Vector3(firstpos.transform.position.x + Mathf.Cos(angle) * radius, firstpos.transform.position.y + Mathf.Sin(angle) * radius, firstpos.transform.position.z);
					angle += speed;
				}
			}
		}
		if (pattern == 3)
		{
		}
	}

	public virtual void Main()
	{
		// Makes the object its own centre, so later pattern 1 and 2 positions are measured from
		// where it is each frame.
		firstpos = gameObject;
	}
}
