/*
 * When an object named "player" hits this one, shows the label on "goallabel" and loads the scene
 * named in jumpstage.
 */
using System;
using UnityEngine;

[Serializable]
public class GoalFlagScript : MonoBehaviour
{
	public GameObject prefab;
	public string jumpstage;
	/// <summary>
	/// guibutton reads this value as the stage name it shows.
	/// </summary>
	public string nowstage;

	private UILabel label;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision theCollision)
	{
		if (theCollision.gameObject.name == "player")
		{
			label = (UILabel)GameObject.Find("goallabel").GetComponent("UILabel");
			label.enabled = true;
			Application.LoadLevel(jumpstage);
		}
	}

	public virtual void Main()
	{
	}
}
