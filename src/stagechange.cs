/*
 * Loads the title, stage1 or chuto scene by name, or quits the application from jump_end; the
 * methods share no state.
 */
using System;
using UnityEngine;
[Serializable]
public class stagechange : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}

	public virtual void jump_title()
	{
		Application.LoadLevel("title");
	}

	public virtual void jump_game()
	{
		Application.LoadLevel("stage1");
	}

	public virtual void jump_chuto()
	{
		Application.LoadLevel("chuto");
	}

	public virtual void jump_end()
	{
		Application.Quit();
	}

	public virtual void Main()
	{
	}

}
