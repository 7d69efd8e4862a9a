// The start: plays Unity's part for one stage. It builds the stage in code, as a scene would, calls
// Main and Start on every script, then runs one frame for each line of standard input and prints it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Builds a stage of objects and scripts, then runs one simulated frame for each line of standard
// input and prints a summary of it, until input ends or a script asks to quit. Build resets the
// engine's static state, links objects by the names the scripts look up, then sends Main and Start
// to every object in creation order. Frame turns the line's command into pointer, axis or message
// input, advances time and sends FixedUpdate, Update, LateUpdate and OnGUI in that order.
Stage.Build();
string line;
// The quit flag is tested before reading, so no further line is consumed once a script has called
// Application.Quit.
while (!Application.quitAsked && (line = Console.ReadLine()) != null)
{
	Console.WriteLine(Stage.Frame(line));
}

public static class Stage
{
	// A fresh stage: the objects carry the names that the scripts look up and the links that the
	// inspector would set; art is blank placeholders.
	public static void Build()
	{
		// Find returns the first object with a name, so objects left over from an earlier build
		// would shadow the new ones.
		GameObject.all.Clear();
		Input.axes.Clear();
		Time.time = 0;
		Screen.width = 800;
		Screen.height = 600;
		GUI.pointer = null;
		Application.loadedLevelName = null;
		Application.quitAsked = false;
		GameObject player = new GameObject("player");
		player.transform.position = new Vector3(0, 10, 0);
		player.AddComponent<CharacterController>();
		player.AddComponent<FPS>();
		GameObject thia = new GameObject("thia");
		Animation clips = thia.AddComponent<Animation>();
		foreach (string clip in new[] { "idle", "shot", "get", "dash", "burasagari", "damage" })
		{
			clips.states.Add(new AnimationState { name = clip });
		}
		thia.AddComponent<playeranime>();
		new GameObject("camera").AddComponent<SmoothLookAt_move>().target = player.transform;
		GameObject background = new GameObject("background");
		background.AddComponent<GUITexture>();
		background.AddComponent<backgroundfull>();
		guibutton buttons = new GameObject("gui").AddComponent<guibutton>();
		buttons.btnTexture = new Texture();
		buttons.player = player;
		GoalFlagScript goal = new GameObject("goalflg").AddComponent<GoalFlagScript>();
		goal.nowstage = "stage1";
		goal.jumpstage = "chuto";
		new GameObject("goallabel").AddComponent<UILabel>().enabled = false;
		new GameObject("stagechange").AddComponent<stagechange>();
		new GameObject("shotpoint").transform.position = new Vector3(0, 1, 0);
		GameObject anchor = new GameObject("springjoint2");
		anchor.AddComponent<Rigidbody>();
		anchor.AddComponent<jointscript>();
		GameObject projectile = new GameObject("springjoint1");
		projectile.AddComponent<Rigidbody>();
		new GameObject("launcher").AddComponent<ShotLauncher>().prefab = projectile;
		// Pattern 0, 1 and 2 take the axis "y", "x" and "z" from the string.
		for (int pattern = 0; pattern < 3; pattern++)
		{
			idoupat platform = new GameObject("platform" + pattern).AddComponent<idoupat>();
			platform.pattern = pattern;
			platform.axis = "yxz".Substring(pattern, 1);
		}
		Send("Main");
		Send("Start");
	}

	// One frame, after the input that the line gives; returns what the frame shows.
	public static string Frame(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault();
		// Invariant parsing reads "1.5" the same under any locale; a missing word throws.
		float Number(int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
		// Pressed is true only on the first frame of a hold: "hold 10 20" twice gives true, then
		// false. Any other command releases the pointer.
		GUI.pressed = command == "hold" && GUI.pointer == null;
		GUI.pointer = command == "hold" ? new Vector3(Number(1), Number(2), 0) : null;
		if (command == "axis")
		{
			Input.axes["Horizontal"] = Number(1);
			Input.axes["Vertical"] = Number(2);
		}
		if (command == "shot")
		{
			GameObject.Find("launcher").SendMessage("shot", new Vector3(Number(1), Number(2), Number(3)));
		}
		if (command == "hit")
		{
			GameObject.Find("goalflg").SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(words[1]) });
		}
		if (command == "menu")
		{
			GameObject.Find("stagechange").SendMessage(words[1]);
		}
		// A fixed step, so after three frames t=0.06.
		Time.deltaTime = 0.02f;
		Time.time += 0.02f;
		// Only the labels drawn by this frame's OnGUI are shown.
		GUI.labels.Clear();
		foreach (string methodName in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
		{
			Send(methodName);
		}
		Transform player = GameObject.Find("player").transform;
		string shown = FormattableString.Invariant($"t={Time.time:F2} player={player.position} yaw={player.eulerAngles.y:F0} camera={GameObject.Find("camera").transform.position} clip={Playing()} labels=[{string.Join(", ", GUI.labels)}] goal={((Behaviour)GameObject.Find("goallabel").GetComponent("UILabel")).enabled} level={Application.loadedLevelName}");
		// A velocity is shown only after a shot command, read from the launcher's instance.
		return command == "shot" ? shown + " velocity=" + ((ShotLauncher)GameObject.Find("launcher").GetComponent(typeof(ShotLauncher))).instance.rigidbody.velocity : shown;
	}

	// The clip playing on thia's highest layer.
	public static string Playing() => ((Animation)GameObject.Find("thia").GetComponent(typeof(Animation))).states.Where(state => state.enabled).MaxBy(state => state.layer)?.name;

	public static void Send(string methodName)
	{
		// The snapshot keeps enumeration valid when a message creates objects, as Instantiate
		// does; new objects get their first call on the next send.
		foreach (GameObject gameObject in GameObject.all.ToArray())
		{
			gameObject.SendMessage(methodName);
		}
	}
}
