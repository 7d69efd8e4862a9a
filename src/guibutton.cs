/*
 * Draws on-screen controls on every GUI pass. Two held buttons in the bottom corners turn the
 * player left or right and walk it forward, playing the dash animation on "thia". A button calls
 * the title jump, and a label shows the "goalflg" stage name. guibuttonflg is static and
 * ShotLauncher prints it.
 */
using System;
using UnityEngine;

[Serializable]
public class guibutton : MonoBehaviour
{
	/// <summary>
	/// Read once when the component is created; OnGUI reads Screen afresh on each pass.
	/// </summary>
	public int ScreenWidth = Screen.width;

	public int ScreenHeight = Screen.height;

	public Texture btnTexture;

	public GameObject player;

	[NonSerialized]
	public static int guibuttonflg;

	public virtual void OnGUI()
	{
		int width = Screen.width;
		int height = Screen.height;
		if (!btnTexture)
		{
			Debug.LogError("Please assign a texture on the inspector");
		}
		else
		{
			// Reset on every pass and set to 1 only while a move button is held, so it reflects
			// the latest pass.
			guibuttonflg = 0;
			if (GUI.RepeatButton(new Rect(0, height - 100, 100, 100), "←左"))
			{
				((playeranime)GameObject.Find("thia").GetComponent(typeof(playeranime))).dash_anime();
				Vector3 eulerAngles = player.transform.eulerAngles;
				eulerAngles.y = 270;
				player.transform.eulerAngles = eulerAngles;
				// Translate works in local space, so after yaw 270 forward is world -X; at 5 units
				// per second and 0.02 s per frame, that is 0.1 unit per call.
				player.transform.Translate(Vector3.forward * Time.deltaTime * 5);
				guibuttonflg = 1;
			}
			if (GUI.RepeatButton(new Rect(width - 100, height - 100, 100, 100), "右→"))
			{
				Vector3 eulerAngles = player.transform.eulerAngles;
				eulerAngles.y = 90;
				player.transform.eulerAngles = eulerAngles;
				player.transform.Translate(Vector3.forward * Time.deltaTime * 5);
				((playeranime)GameObject.Find("thia").GetComponent(typeof(playeranime))).dash_anime();
				guibuttonflg = 1;
			}
			if (GUI.Button(new Rect(50, 0, 100, 40), "タイトルへ"))
			{
				((stagechange)GameObject.Find("stagechange").GetComponent(typeof(stagechange))).jump_title();
			}
			// Stays empty when nowstage is null.
			string stagename = string.Empty;
			if (((GoalFlagScript)GameObject.Find("goalflg").GetComponent(typeof(GoalFlagScript))).nowstage != null)
			{
				stagename = ((GoalFlagScript)GameObject.Find("goalflg").GetComponent(typeof(GoalFlagScript))).nowstage;
			}
			GUI.Label(new Rect(10, 10, 100, 20), stagename);
		}
	}

	public virtual void Main()
	{
	}
}
