/*
 * Drives the object's legacy Animation clips: Start sets each clip's layer and starts idle, and
 * other code calls the *_anime methods to set a clip's speed and play it.
 */
using System;
using UnityEngine;
[Serializable]
public class playeranime : MonoBehaviour
{
	public virtual void Start()
	{
		// Higher layers take precedence when clips blend, so damage and get override shot, and
		// idle at -5 sits beneath all.
		animation["idle"].layer = -5;
		animation["shot"].layer = 1;
		animation["get"].layer = 3;
		animation["dash"].layer = -1;
		animation["burasagari"].layer = 1;
		animation["damage"].layer = 2;
		animation["idle"].speed = 0.3f;
		animation.Play("idle");
	}
	public virtual void Update()
	{
	}

	public virtual void shot_anime()
	{
		animation["shot"].speed = 4;
		animation.Play("shot");
	}

	public virtual void burasagari_anime()
	{
		animation["burasagari"].speed = 2;
		animation.Play("burasagari");
	}

	public virtual void idle_anime()
	{
		animation["idle"].speed = 0.3f;
		animation.Play("idle");
	}

	public virtual void dash_anime()
	{
		animation["dash"].speed = 1;
		animation.Play("dash");
	}

	public virtual void Main()
	{
	}

}
