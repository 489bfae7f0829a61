/*
 * One test a job of the game, each through the scene as example/ builds it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the scene through the scene_test helpers and drives it with the console
/// commands. It then checks the returned screen, the saved keys and the lines the scene writes. A
/// second start call in a test shows what a restart keeps: the keys saved through PlayerPrefs.
/// </summary>
public class jobs_test : scene_test
{
	[Fact]
	public void first_run_shows_the_intro_until_start_and_a_later_run_skips_it()
	{
		// With no intro key, the intro shows and time is paused. After start is tapped the key is
		// saved, and the creature stays away for 8.5 s but arrives within 10 more.
		start(1);
		string screen = run("wait 3");
		Assert.Contains("panels: intro_canvas", screen);
		Assert.Contains("text_gyro_support (14 pt): Your device have a gyroscope!", screen);
		Assert.Contains("img_support: picture support_yes", screen);
		Assert.Contains("paused", screen);
		screen = run("tap button_start", "wait 8.5");
		Assert.DoesNotContain("intro_canvas", screen);
		Assert.DoesNotContain("creature:", screen);
		Assert.True(PlayerPrefs.HasKey("intro"));
		Assert.NotNull(wait_for("creature:", 10));

		// The restart keeps the intro key, so the intro is skipped and time runs.
		screen = start(1);
		Assert.DoesNotContain("intro_canvas", screen);
		Assert.DoesNotContain("paused", run("wait 1"));
	}

	[Fact]
	public void the_radar_pings_at_three_stages_before_the_creature()
	{
		start(2, saved: "intro");
		Assert.Contains("text_pokeball (14 pt): x 3", run("wait 0.1"));
		var said = new System.Collections.Generic.List<string>();
		string screen = "";
		// The 1000-wait cap makes a scene that never spawns fail instead of hanging.
		while (!screen.Contains("creature:") && said.Count < 1000)
		{
			screen = run("wait 0.5");
			said.Add(screen.Split('\n').FirstOrDefault(l => l.StartsWith("text_now")));
		}
		// Distinct keeps first-seen order, so the assertion checks the order of the radar stages
		// as well as their text.
		string[] stages = said.Where(l => l != null).Distinct().ToArray();
		Assert.Equal(new[] { "text_now (14 pt): Keep search...", "text_now (14 pt): Dinosaur is somewhere near...", "text_now (14 pt): Dinosaur just near...", "text_now (14 pt): You met the dinosaur" }, stages);
		// Each ping sound should match one wave left under radar_line.
		Assert.Contains("radar waves: " + count("sound: ping"), screen);
	}

	[Fact]
	public void the_creature_appears_where_the_camera_looks()
	{
		start(2);
		run("tap button_start", "aim 10 120");
		string screen = wait_for("creature:", 20);
		Assert.Contains("text_now (14 pt): You met the dinosaur", screen);
		// aim puts the camera at pitch 10 yaw 120, and the creature is expected at the same
		// angles, well within 30 degrees.
		Assert.Contains(" at pitch 10 yaw 120, in view", screen);
		string name = screen.Split("creature: ")[1].Split("(Clone)")[0];
		// The name is cut from "Name(Clone)", and the saved find is its index in creatures plus
		// one.
		Assert.Equal(Array.IndexOf(game.creatures, name) + 1, PlayerPrefs.GetFloat("cat_find"));
	}

	[Fact]
	public void a_floating_catch_ball_tapped_adds_a_saved_ball()
	{
		start(6, saved: "intro");
		Assert.NotNull(wait_for("catch ball floats", 10));
		string screen = run("pick");
		Assert.DoesNotContain("catch ball floats", screen);
		// The ball count goes from the 3 shown at the start to 4, and the key holds it too.
		Assert.Contains("text_pokeball (14 pt): x 4", screen);
		Assert.Equal(4, PlayerPrefs.GetFloat("poketballs"));
		Assert.Equal(1, count("sound: blink"));
	}

	[Fact]
	public void holding_the_ball_on_the_creature_catches_it_and_opens_its_card()
	{
		start(3, saved: "intro");
		run("aim 10 120");
		// Index 3 is Brachiosaurus, so the card later shows cat04, the index plus one.
		spawn(3);
		string screen = run("aim 20 120");
		Assert.Contains("button_ball_active", screen);
		Assert.Contains("radar marker: 0", screen);
		// Turning the phone 10 degrees right of the creature moves the marker to -10.
		Assert.Contains("radar marker: -10", run("aim 20 130"));
		screen = run("aim 20 120", "tap button_ball_active", "wait 3.5");
		Assert.Contains("explosion", screen);
		Assert.DoesNotContain("creature:", screen);
		Assert.DoesNotContain("explosion", run("wait 1"));
		screen = run("wait 0.6");
		Assert.Contains("paused", screen);
		Assert.Contains("panels: panel_cat_description", screen);
		Assert.Contains("text_cat_name (40 pt): Brachiosaurus", screen);
		Assert.Contains("image_cat: picture cat04, 400 x 400", screen);
		Assert.Contains("text_check_collection (32 pt): Add to the collection", screen);
		// The throw used one of the 3 balls.
		Assert.Contains("text_pokeball (14 pt): x 2", screen);
	}

	[Theory]
	[InlineData(0, "Iguanodon", "cat_save_01")]
	[InlineData(11, "Mosasaurus", "cat_save_12")]
	public void ok_on_the_card_adds_the_creature_to_the_collection(int index, string name, string key)
	{
		// The cases cover both ends of the list, checking that index 0 saves cat_save_01 and index
		// 11 saves cat_save_12; with no gyroscope, no aim is needed.
		start(4, gyro: false, saved: "intro");
		spawn(index);
		string screen = run("tap button_ball_active", "wait 5.2");
		Assert.Contains("text_cat_name (40 pt): " + name, screen);
		screen = run("tap button_ok");
		Assert.True(PlayerPrefs.HasKey(key));
		Assert.Equal(1, PlayerPrefs.GetFloat(key));
		Assert.DoesNotContain("panel_cat_description", screen);
		Assert.DoesNotContain("paused", screen);
		Assert.Equal(1, count("ad: interstitial shown"));
	}

	[Fact]
	public void the_menu_opens_the_collection_and_a_caught_creature()
	{
		// Only creature 3 is saved, so the phone grid shows its button and 11 blanks.
		start(5, saved: new[] { "intro", "cat_save_03" });
		string screen = run("tap button_menu");
		Assert.Contains("paused", screen);
		Assert.Contains("panels: panel_menu_collection panel_center_iphone", screen);
		Assert.Contains("button_cat3_ph", screen);
		Assert.Contains("blanks: 11", screen);
		Assert.Contains("text_coins (14 pt): x 3", screen);
		screen = run("tap button_cat3_ph");
		Assert.Contains("panels: panel_menu_collection panel_description", screen);
		Assert.Contains("text_name (14 pt): Deinonychus", screen);
		Assert.Contains("img_cat_description: picture cat03, 500 x 500 at -350", screen);
		Assert.Contains("text_description (32 pt): Deinonychus was", screen);
		Assert.Contains("panel_center_iphone", run("tap button_description_close"));
		screen = run("tap button_back", "wait 1");
		Assert.DoesNotContain("panel_menu_collection", screen);
		Assert.DoesNotContain("paused", screen);
	}

	[Theory]
	[InlineData("button_rate_yes")]
	[InlineData("button_rate_no")]
	public void the_rating_prompt_comes_from_the_third_opening_and_never_after_an_answer(string answer)
	{
		start(7, saved: "intro");
		int openings = 0;
		string screen = "";
		// The prompt must first come at the third opening or later, and within 99.
		while (!screen.Contains("panel_please_rate") && openings < 100)
		{
			screen = run("tap button_back", "tap button_menu");
			openings++;
		}
		Assert.InRange(openings, 3, 99);
		Assert.Contains("paused", run(answer, "tap button_back"));
		// Only the yes answer opens the store page, exactly once.
		run("tap " + answer);
		Assert.Equal(answer == "button_rate_yes" ? 1 : 0, count("opens market://details?id=com.example.pixel_dino_go"));
		// After an answer, even across a restart, 30 openings bring no prompt.
		start(7);
		for (int i = 0; i < 30; i++)
			Assert.DoesNotContain("panel_please_rate", run("tap button_menu", "tap button_back"));
	}

	[Fact]
	public void the_policy_button_opens_the_policy_page()
	{
		start(8, saved: "intro");
		run("tap button_menu", "tap button_private_policy");
		Assert.Equal(1, count("opens https://docs.example/privacy-policy"));
	}

	[Fact]
	public void the_video_button_adds_its_reward_to_the_balls()
	{
		start(9, saved: "intro");
		string screen = run("tap button_menu", "tap button_video_ads", "wait 0.1");
		Assert.Equal(1, count("ad: rewarded video plays"));
		Assert.Contains("text_coins (14 pt): x 4", screen);
		// A failed video result leaves the count at 4.
		AdColony.OnV4VCResult(false, "balls", 1);
		Assert.Contains("text_coins (14 pt): x 4", run("wait 0.1"));
		start(9);
		// The reward was saved, so the restart still shows 4.
		Assert.Contains("text_coins (14 pt): x 4", run("tap button_menu"));
	}

	[Fact]
	public void a_request_shows_one_interstitial()
	{
		start(10, saved: "intro");
		run("tap button_menu", "tap button_back", "wait 2");
		Assert.Equal(1, count("ad: interstitial shown"));
	}

	[Fact]
	public void the_camera_feed_fills_the_background()
	{
		Assert.Contains("background: camera feed playing, scale 1.1 0.68 0.61", start(11));
		var feed = (WebCamTexture)GameObject.Find("background").GetComponent<Renderer>().material.mainTexture;
		// Phone and tablet differ only in the z scale; the first run's feed must be stopped once
		// the scene is rebuilt.
		Assert.Contains("background: camera feed playing, scale 1.1 0.68 0.85", start(11, tablet: true));
		Assert.False(feed.isPlaying);
	}

	[Fact]
	public void the_camera_follows_the_phone()
	{
		start(12, saved: "intro");
		run("aim 10 120", "wait 0.1");
		Assert.Equal(10, giroscope.rotX, 2);
		Assert.Equal(120, giroscope.rotY, 2);
		// Without a gyroscope, aim leaves the camera at 0.
		start(12, gyro: false, saved: "intro");
		run("aim 10 120", "wait 0.1");
		Assert.Equal(0, giroscope.rotX, 2);
		Assert.Equal(0, giroscope.rotY, 2);
	}

	[Fact]
	public void balls_and_the_collection_survive_a_restart()
	{
		start(6, gyro: false, saved: "intro");
		wait_for("catch ball floats", 10);
		run("pick");
		spawn(0);
		run("tap button_ball_active", "wait 5.2", "tap button_ok", "tap button_menu");
		// The restart keeps the ball count and Iguanodon's collection button.
		start(6, gyro: false);
		string screen = run("tap button_menu");
		Assert.Contains("x 4", screen);
		Assert.Contains("button_cat1_ph", screen);
	}
}
