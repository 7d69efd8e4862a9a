using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's stage afresh and drives the scripts through the example's frames
// and messages. The figures are those of a 0.02 s frame.
public class StageTests
{
	/// <summary>
	/// xUnit makes a new instance per test, so this is looked up again after each rebuild.
	/// </summary>
	private readonly Transform player;

	public StageTests()
	{
		Stage.Build();
		player = GameObject.Find("player").transform;
	}

	/// <summary>
	/// GameObject.Find returns the first object made with that name, and the cast fails if it has
	/// no T.
	/// </summary>
	private static T Get<T>(string name) where T : Component => (T)GameObject.Find(name).GetComponent(typeof(T));

	private static void Near(float x, float y, float z, Vector3 actual)
	{
		// Each component must lie within 1e-4 of its expected value.
		Assert.Equal(new[] { x, y, z }, new[] { actual.x, actual.y, actual.z }, (a, b) => Math.Abs(a - b) < 1e-4);
	}

	[Fact]
	public void Player_turns_to_the_axes_walks_and_falls_at_a_constant_speed()
	{
		// Both frames add the same step, 0.04 along x and -0.4 along y, so the fall does not speed
		// up.
		Stage.Frame("axis 1 0");
		Assert.Equal(90, player.eulerAngles.y, 3);
		Near(0.04f, 9.6f, 0, player.position);
		Stage.Frame("");
		Near(0.08f, 9.2f, 0, player.position);
	}

	[Fact]
	public void Input_of_a_tenth_or_less_keeps_the_facing_and_adds_no_walk()
	{
		// Input of -1 on the second axis faces 180 degrees and walks to z -0.04; the 0.1 frame
		// only falls, giving y 9.2 after two frames.
		Stage.Frame("axis 0 -1");
		Stage.Frame("axis 0.1 0");
		Assert.Equal(180, player.eulerAngles.y, 3);
		Near(0, 9.2f, -0.04f, player.position);
	}

	[Fact]
	public void Camera_follows_behind_the_player_five_above_it()
	{
		player.position = new Vector3(1, 2, 3);
		GameObject.Find("camera").SendMessage("LateUpdate");
		// From (1, 2, 3) the camera sits 5 higher and 10 lower in z.
		Near(1, 7, -7, GameObject.Find("camera").transform.position);
	}

	[Fact]
	public void Camera_without_smoothing_turns_to_look_at_the_target()
	{
		Get<SmoothLookAt_move>("camera").smooth = false;
		player.position = new Vector3(3, 0, 4);
		GameObject.Find("camera").SendMessage("LateUpdate");
		// The target (3, 0, 4) lies 5 away from the origin, so the unit facing is (0.6, 0, 0.8),
		// and the camera itself stays put.
		Near(0.6f, 0, 0.8f, GameObject.Find("camera").transform.forward);
		Near(0, 0, 0, GameObject.Find("camera").transform.position);
	}

	[Fact]
	public void Right_button_turns_and_walks_the_player_along_plus_x_with_dash()
	{
		Stage.Frame("hold 750 550");
		Assert.Equal(90, player.eulerAngles.y, 3);
		// One frame moves 0.1, more than the 0.04 of a full axis.
		Near(0.1f, 9.6f, 0, player.position);
		Assert.Equal("dash", Stage.Playing());
		Assert.Equal(1, guibutton.guibuttonflg);
		Assert.Equal(new[] { "stage1" }, GUI.labels);
	}

	[Fact]
	public void Left_button_turns_the_player_from_facing_right_and_walks_it_along_minus_x()
	{
		player.eulerAngles = new Vector3(0, 90, 0);
		Stage.Frame("hold 50 550");
		Assert.Equal(270, player.eulerAngles.y, 3);
		Near(-0.1f, 9.6f, 0, player.position);
	}

	[Fact]
	public void Title_button_asks_for_the_title()
	{
		Stage.Frame("hold 100 20");
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void Buttons_without_a_texture_log_the_error_and_do_nothing_else()
	{
		Get<guibutton>("gui").btnTexture = null;
		// Debug.LogError writes to Console.Error, so the writer is swapped in and the real stream
		// put back before asserting.
		TextWriter standardError = Console.Error;
		StringWriter error = new StringWriter();
		Console.SetError(error);
		Stage.Frame("hold 750 550");
		Console.SetError(standardError);
		Assert.Equal("Please assign a texture on the inspector", error.ToString().Trim());
		// The player still falls that frame but gains no x.
		Near(0, 9.6f, 0, player.position);
		Assert.Equal("idle", Stage.Playing());
		Assert.Empty(GUI.labels);
	}

	[Fact]
	public void Player_at_the_flag_shows_the_goal_label_and_asks_for_the_next_stage()
	{
		Stage.Frame("hit player");
		Assert.True(Get<UILabel>("goallabel").enabled);
		Assert.Equal("chuto", Application.loadedLevelName);
	}

	[Fact]
	public void Another_object_at_the_flag_does_nothing()
	{
		Stage.Frame("hit thia");
		Assert.False(Get<UILabel>("goallabel").enabled);
		// Null means no level was asked for.
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void Shot_launches_a_copy_from_the_shotpoint_on_a_spring_to_the_frozen_anchor()
	{
		Stage.Frame("shot 3 5 0");
		// Instantiate names the copy with "(Clone)"; a second shot makes another of that name, so
		// the second copy is read from the launcher instead.
		GameObject projectile = GameObject.Find("springjoint1(Clone)");
		Assert.Equal("shot", Stage.Playing());
		Near(0, 1, 0, projectile.transform.position);
		// The velocity has magnitude 100.
		Near(60, 80, 0, projectile.rigidbody.velocity);
		SpringJoint joint = Get<SpringJoint>("springjoint2");
		Assert.Same(projectile.rigidbody, joint.connectedBody);
		Assert.Equal(5, joint.spring);
		Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("springjoint2").rigidbody.constraints);
		// A second shot reconnects the one joint to its own new copy.
		Stage.Frame("shot 3 5 0");
		GameObject second = Get<ShotLauncher>("launcher").instance;
		Assert.NotSame(projectile, second);
		// Assert.Single shows the second shot added no further joint.
		Assert.Same(joint, Assert.Single(GameObject.Find("springjoint2").components.OfType<SpringJoint>()));
		Assert.Same(second.rigidbody, joint.connectedBody);
		Near(60, 80, 0, second.rigidbody.velocity);
	}

	[Fact]
	public void Platforms_turn_swing_or_circle_by_their_pattern()
	{
		Stage.Frame("");
		// After one 0.02 s frame the y turn is 0.0004 degrees; eulerAngles runs 0 to 360, so a
		// negative turn would read near 360.
		Near(0, 0.02f * 0.02f, 0, GameObject.Find("platform0").transform.eulerAngles);
		// That is about 0.0090.
		Near(0.15f * MathF.Sin(0.02f * 3), 0, 0, GameObject.Find("platform1").transform.position);
		Near(0.15f, 0, 0, GameObject.Find("platform2").transform.position);
		Assert.Equal(0.02f, Get<idoupat>("platform2").angle, 6);
	}

	[Fact]
	public void Start_sets_the_layers_and_plays_idle_slowly()
	{
		Animation animation = Get<Animation>("thia");
		// Layers follow the order of the clip list.
		Assert.Equal(new[] { -5, 1, 3, -1, 1, 2 }, animation.states.Select(state => state.layer));
		Assert.Equal("idle", Stage.Playing());
		Assert.Equal(0.3f, animation["idle"].speed);
	}

	[Fact]
	public void A_clip_stops_only_the_clips_of_its_own_layer()
	{
		GameObject.Find("thia").SendMessage("shot_anime");
		GameObject.Find("thia").SendMessage("burasagari_anime");
		Animation animation = Get<Animation>("thia");
		// Play stops the enabled clips of its own layer, so shot, sharing burasagari's layer,
		// stops, while idle on another layer keeps playing.
		Assert.False(animation["shot"].enabled);
		Assert.True(animation["idle"].enabled);
		Assert.Equal("burasagari", Stage.Playing());
	}

	[Theory]
	[InlineData("jump_title", "title")]
	[InlineData("jump_game", "stage1")]
	[InlineData("jump_chuto", "chuto")]
	public void Menu_buttons_ask_for_their_level(string method, string level)
	{
		Stage.Frame("menu " + method);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.False(Application.quitAsked);
	}

	[Fact]
	public void Menu_end_asks_to_quit()
	{
		Stage.Frame("menu jump_end");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void Background_is_stretched_over_the_screen()
	{
		Rect inset = Get<GUITexture>("background").pixelInset;
		// The inset covers 800 by 600 from the origin.
		Assert.Equal(new[] { 0f, 0, 800, 600 }, new[] { inset.x, inset.y, inset.width, inset.height });
	}
}
