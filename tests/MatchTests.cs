/*
 * Checks one match scene, reached with Play.toMatch, by timing commands against the kick schedule
 * and reading components, printed lines and static values. Goals are made with "hit camera" and
 * saves with "hit gloves", since Host.run sends OnCollisionEnter naming FootBall as the other
 * object.
 */
using UnityEngine;
using Xunit;

// The first kick of a match comes at 1.12 s and one every 6.12 s (306 frames) after it; each shot is
// judged 3.2 to 5 s after its kick.
public class MatchTests {
	/// <summary>
	/// Looked up on each use, since a loaded scene has new objects.
	/// </summary>
	static Rigidbody ball { get { return Play.find("FootBall").GetComponent<Rigidbody>(); } }
	static string text(string name) { return Play.find(name).guiText.text; }

	[Fact]
	public void Kick_comes_every_6_1_seconds_with_the_rounds_speed() {
		Play.toMatch();
		Assert.Equal("15", text("shotsAllowed"));
		Play.run("wait 0.5");
		Assert.True(Play.find("player").GetComponent<Animator>().GetBool("shoot"));
		Play.run("wait 0.7");
		Assert.False(Play.find("defender1").GetComponent<Animator>().GetBool("shoot"));
		// -6000 * 0.02 * 0.02 is -2.4, checked to 3 decimals; with mass 1 a ForceMode.Force push
		// adds force times 0.02 to velocity.
		Assert.Equal(-6000 * 0.02f * 0.02f, ball.velocity.z, 3);
		// At 4.7 s the first shot, kicked at 1.12 s, has been judged and the counter shows the
		// second.
		Play.run("wait 3.5");
		Assert.Equal("2", text("shot"));
		// At 7.1 s the ball rests and the next kick, due at 7.24 s, is under way.
		Play.run("wait 2.4");
		Assert.Equal(0, ball.velocity.z);
		Assert.True(Play.find("defender2").GetComponent<Animator>().GetBool("shoot"));
		Play.run("wait 0.2");
		Assert.Equal(-6000 * 0.02f * 0.02f, ball.velocity.z, 3);
	}

	[Fact]
	public void Goal_counts_once_a_shot_for_the_computer_and_shakes_the_camera() {
		Play.toMatch();
		// Two hits on the same shot add only one goal, and the collider stays off until the next
		// kick.
		Play.run("wait 1.2", "hit camera", "hit camera", "wait 0.02");
		Assert.Equal("1", text("AIScore"));
		Assert.False(Play.find("camera").GetComponent<Collider>().enabled);
		Assert.Equal(2, Play.find("FootBall").GetComponent<CameraShake>().shake, 1);
		Play.run("wait 6.12");
		Assert.True(Play.find("camera").GetComponent<Collider>().enabled);
		Play.run("hit camera", "wait 0.02");
		Assert.Equal("2", text("AIScore"));
	}

	[Fact]
	public void Saves_catch_deflect_or_return_the_ball_and_three_in_a_row_earn_a_goal() {
		Play.toMatch();
		Play.run("wait 1.2", "hit gloves");
		Assert.Equal(0, ball.velocity.z);
		Assert.Equal(Play.find("gloves").transform, Play.find("FootBall").transform.parent);
		// Contact points 0.1 above or below the gloves give the printed upper or lower touch.
		Play.run("wait 6.12", "hit gloves 0 0.1");
		Assert.Contains("upper Touch", Play.printed);
		Assert.True(ball.useGravity);
		Play.run("wait 6.12");
		Assert.True(Play.find("mayGoal1").guiTexture.enabled);
		Assert.True(Play.find("mayGoal2").guiTexture.enabled);
		Assert.False(Play.find("mayGoal3").guiTexture.enabled);
		Play.run("hit gloves 0 -0.1", "wait 6.12");
		Assert.Contains("lower Touch", Play.printed);
		Assert.Equal("1", text("playerScore"));
		Assert.False(Play.find("mayGoal1").guiTexture.enabled);
		Play.run("hit gloves", "wait 6.12");
		Assert.True(Play.find("mayGoal1").guiTexture.enabled);
		// A goal breaks the run of saves, and two hits on one shot count as one save, so only the
		// first mark is on.
		Play.run("hit camera", "wait 6.12", "hit gloves", "hit gloves", "wait 6.12");
		Assert.True(Play.find("mayGoal1").guiTexture.enabled);
		Assert.False(Play.find("mayGoal2").guiTexture.enabled);
	}

	[Fact]
	public void Round_ends_after_its_shots_unless_the_goals_are_equal() {
		Play.toMatch();
		Play.run("wait 1.2", "hit camera");
		// Shot 1 is a goal for the computer and saves on shots 2 to 4 earn one for the player;
		// shots 5 to 15 pass untouched.
		for(int shot = 2; shot <= 4; shot++) Play.run("wait 6.12", "hit gloves");
		for(int shot = 5; shot <= 15; shot++) Play.run("wait 6.12");
		// At 1-1 after the last shot, extra time keeps the match going.
		Play.run("wait 6.12");
		Assert.Equal(7, Engine.level);
		Assert.True(Play.find("extraTime").guiText.enabled);
		Play.run("hit camera", "wait 6.12");
		Assert.Equal(5, Engine.level);
		Assert.Equal(1, RoundResult.playerResult);
		Assert.Equal(2, RoundResult.AIResult);
		Assert.Equal(1, RoundResult.totalResult);
	}

	[Fact]
	public void Pause_stops_time_sound_and_kicks_until_tapped_again() {
		Play.toMatch();
		Play.run("tap pausePlay");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// With timeScale 0 each frame adds no time, so 150 frames pass without a kick.
		Play.run("wait 3");
		Assert.Equal(0, ball.velocity.z);
		Play.run("tap pausePlay");
		Assert.Equal(1, Time.timeScale);
		// The volume comes back as 100, not 1.
		Assert.Equal(100, AudioListener.volume);
		Play.run("wait 1.2");
		Assert.True(ball.velocity.z < 0);
	}

	[Fact]
	public void Volume_button_mutes_on_the_first_tap_and_brings_the_sound_back_on_the_second() {
		Play.toMatch();
		Play.run("tap volume");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("volumeOff", Play.find("volume").guiTexture.texture.name);
		Play.run("tap volume");
		Assert.Equal(100, AudioListener.volume);
		Assert.Equal("volumeOn", Play.find("volume").guiTexture.texture.name);
	}

	[Fact]
	public void Dragged_gloves_stand_at_the_touch_one_unit_in_front_of_the_camera() {
		Play.toMatch();
		// With depth 1, half is 0.57735, so (600, 360) gives x = 0.5 * 0.57735 * 800 / 480 ≈ 0.481
		// and y = 1 + 0.5 * 0.57735 ≈ 1.289.
		Play.run("drag gloves 600 360");
		Vector3 expected = Play.find("camera").GetComponent<Camera>().ScreenToWorldPoint(new Vector3(600, 360, 1));
		Assert.Equal(expected.x, Play.at("gloves").x, 4);
		Assert.Equal(expected.y, Play.at("gloves").y, 4);
		Assert.Equal(Play.at("camera").z + 1, Play.at("gloves").z, 4);
		Assert.True(Play.at("gloves").x > Play.at("camera").x);
	}

	[Fact]
	public void Camera_shake_moves_camera_and_background_then_puts_them_back() {
		Play.toMatch();
		Vector3 camera = Play.at("camera"), background = Play.at("background");
		Play.run("wait 1.2", "hit camera", "wait 0.1");
		Assert.NotEqual(camera, Play.at("camera"));
		Assert.NotEqual(background, Play.at("background"));
		// After 0.1 s both have moved, but by at most 0.1 from their start.
		Assert.True((Play.at("camera") - camera).magnitude <= 0.1f);
		Play.run("wait 2");
		// After 2 s more both must be back exactly where they started.
		Assert.Equal(camera, Play.at("camera"));
		Assert.Equal(background, Play.at("background"));
	}
}
