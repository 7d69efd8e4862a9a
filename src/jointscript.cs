/*
 * Holds a static jointflg shared through the class name; its instance methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class jointscript : MonoBehaviour
{
	[NonSerialized]
	public static int jointflg;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
