/*
 * The rules that the jobs rest on, through the scene as example/ builds it.
 */
using UnityEngine;
using Xunit;

public class rules_test : scene_test
{
	[Fact]
	public void with_no_ball_the_creature_is_put_off()
	{
		// Seed 20 with the saved key "poketballs" set to 0 and "intro" set to 1, so the player
		// starts with no balls.
		start(20, saved: new[] { "intro", "poketballs=0" });
		// Zeroing the countdown makes the creature due at the next frame, so the test sees whether
		// a missing ball puts it off.
		giroscope.timein = 0;
		string screen = run("wait 1");
		Assert.DoesNotContain("creature:", screen);
		Assert.InRange(giroscope.timein, 0.5f, 14);
		Assert.Contains("text_pokeball (14 pt): x 0", screen);
	}

	[Fact]
	public void an_untapped_catch_ball_blinks_in_its_last_seconds_and_goes()
	{
		start(6, saved: "intro");
		Assert.NotNull(wait_for("catch ball floats", 10));
		int frames = 0, first_off = 0, off = 0;
		// Steps about one frame per 0.034 s while the ball is on screen, counting frames until it
		// goes.
		for (string screen = session.screen(); screen.Contains("catch ball floats"); screen = run("wait 0.034"))
		{
			frames++;
			// The post-increment is zero only for the first blinked-off frame, so first_off keeps
			// that frame's count.
			if (screen.Contains("(blinked off)") && off++ == 0)
				first_off = frames;
		}
		// The ball must last between 9.4 and 10 seconds, measured in frames.
		Assert.InRange(frames, 9.4f / game.step, 10 / game.step + 1);
		Assert.InRange(frames - first_off, 2.9f / game.step, 3 / game.step);
		// Off frames should add up to about three 0.2 s blinks.
		Assert.InRange(off, 3 * 0.2f / game.step - 1, 3 * 0.2f / game.step + 1);
		Assert.True(giroscope.poket_ball_spawn_active);
	}

	[Fact]
	public void losing_aim_cancels_the_hold()
	{
		start(21, saved: "intro");
		run("aim 10 120");
		spawn(5);
		// Holding for 2 s and then moving the aim to 140 must drop the press.
		run("aim 20 120", "tap button_ball_active", "wait 2", "aim 20 140", "wait 0.1");
		Assert.False(ball_script.button_ball_press);
		string screen = run("aim 20 120", "tap button_ball_active", "wait 3");
		Assert.Contains("creature:", screen);
		Assert.Contains("explosion", run("wait 0.6"));
	}

	[Fact]
	public void without_a_gyroscope_the_aim_always_counts_and_the_dead_ball_button_errs()
	{
		Assert.Contains("img_support: picture support_no", start(22, gyro: false));
		run("tap button_start", "tap button_ball_deactive");
		// count matches whole printed lines, so the dead ball button sounds exactly one error.
		Assert.Equal(1, count("sound: error"));
		string screen = spawn(2);
		Assert.Contains("buttons: button_menu button_ball_active", screen);
		Assert.Contains("radar marker: 0", screen);
		Assert.Contains("panel_cat_description", run("tap button_ball_active", "wait 5.2"));
	}

	[Fact]
	public void a_tablet_sizes_the_card_and_the_grid_for_its_screen()
	{
		// "cat_save_08" is saved beforehand, so the caught card reports the creature as already
		// collected.
		start(23, tablet: true, gyro: false, saved: new[] { "intro", "cat_save_08" });
		spawn(7);
		string screen = run("tap button_ball_active", "wait 5.2");
		Assert.Contains("text_cat_name (32 pt): Ceratosaurs", screen);
		Assert.Contains("image_cat: picture cat08, 300 x 300", screen);
		Assert.Contains("text_check_collection (28 pt): It is already in the collection", screen);
		screen = run("tap button_ok", "tap button_menu");
		Assert.Contains("panels: panel_menu_collection panel_center_ipad", screen);
		Assert.Contains("button_cat8_pad", screen);
		// The tablet grid pads the collection with 11 blank cells.
		Assert.Contains("blanks: 11", screen);
		screen = run("tap button_cat8_pad");
		Assert.Contains("img_cat_description: picture cat08, 300 x 300 at -230", screen);
		Assert.Contains("text_description (28 pt): ", screen);
	}
}
