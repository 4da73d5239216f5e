/*
 * Tests that drive the menu scenes through Play, which relaunches the game and feeds taps, waits
 * and back-key presses to the host, then check the engine level, GUI state, ad requests and
 * printed output. Play.start resets shared static state, while Play.run continues the same launch.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void Menu_buttons_load_their_scenes_and_the_back_key_returns_to_the_menu() {
		Play.start("tap play", "wait 1.1");
		Assert.Equal(1, Engine.level);
		Play.start("tap instructions", "wait 1.1");
		Assert.Equal(2, Engine.level);
		// Uses run rather than start, so the back key is pressed in the instructions scene reached
		// above.
		Play.run("back", "wait 1.1");
		Assert.Equal(0, Engine.level);
	}

	[Fact]
	public void Loading_overlay_shows_on_the_first_visit_only() {
		Play.start();
		Assert.True(Play.find("loading").guiTexture.enabled);
		Play.run("wait 2.9");
		Assert.True(Play.find("loading").guiTexture.enabled);
		// The overlay still shows after 2.9 seconds and is gone after 3.1 seconds.
		Play.run("wait 0.2");
		Assert.False(Play.find("loading").guiTexture.enabled);
		Play.run("tap instructions", "wait 1.1", "back", "wait 1.1");
		Assert.False(Play.find("loading").guiTexture.enabled);
	}

	[Fact]
	public void Menu_starts_the_ad_sdk_and_the_back_key_asks_for_an_ad_then_quits() {
		Play.start();
		Assert.True(HeyzapAds.started);
		Assert.Equal(1, Play.count("ad: interstitial \"default\" asked for"));
		Play.run("back");
		// The first back press asks for another interstitial instead of quitting.
		Assert.Equal(2, Play.count("ad: interstitial \"default\" asked for"));
		Assert.False(Engine.quit);
		Play.run("back");
		Assert.True(Engine.quit);
		Assert.Equal(1, Play.count("quit"));
	}

	[Fact]
	public void Team_selection_takes_the_tapped_team_and_the_back_key_returns_to_the_menu() {
		Play.start("tap play", "wait 1.1", "tap team5", "wait 1.1");
		Assert.Equal(5, TeamSelected.selectedTeam);
		Assert.Equal(3, Engine.level);
		Play.start("tap play", "wait 1.1", "back");
		Assert.Equal(0, Engine.level);
	}

	[Fact]
	public void Instructions_are_centred_one_sixteenth_of_the_screen_up() {
		Play.start("tap instructions", "wait 1.1");
		foreach(string line in new[] { "line1", "line2", "line3" }) {
			GUIText text = Play.find(line).guiText;
			// For example, a 10-character line expects an x offset of 400 - 50 = 350.
			Assert.Equal(400 - text.text.Length * 5, text.pixelOffset.x);
			Assert.Equal(30, text.pixelOffset.y);
		}
	}
}
