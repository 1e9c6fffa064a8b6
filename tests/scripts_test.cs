/*
 * Tests each GUI script on its own against the UnityEngine classes, which print drawing, sound,
 * page loads and plugin calls to standard output instead of doing them. The constructor resets all
 * shared static state and rebuilds the "start" and "gui_drawer" objects before every test. A test
 * then adds one script to a new object, sets the frame's touches with touch, calls the engine
 * messages itself in Unity's order and compares the text that output captures. hold plays a touch
 * over many frames and records a block flag after each one.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class scripts_test {

	public scripts_test (){
		// The scene list is static, so without this GameObject.Find could return objects that an
		// earlier test built.
		GameObject.Clear();
		// With no file, PlayerPrefs.GetString returns "" for every key, so the music test starts
		// with no stored choice.
		File.Delete(PlayerPrefs.file);
		Screen.width = 720;
		Screen.height = 1280;
		Input.touches = new Touch[0];
		GUI.depth = 0;
		GUIUtility.scale = new Vector2(1, 1);
		// These two objects are rebuilt because the scene was just cleared.
		new GameObject("start").AddComponent<start_s>().score = 0;
		new GameObject("gui_drawer").AddComponent<fall_button_s>();
	}

	static string output (Action action){
		TextWriter console = Console.Out;
		// A "\n" line ending makes multi-line expectations such as "none\nPlay mus1" match on
		// every platform.
		StringWriter written = new StringWriter { NewLine = "\n" };
		Console.SetOut(written);
		// The finally block puts the real console back even when the action throws, so later
		// output is not lost.
		try { action(); } finally { Console.SetOut(console); }
		return written.ToString();
	}

	static void touch (float x, float y, TouchPhase phase){
		// Replaces every touch with exactly one, so touchCount is 1 until the next call.
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
	}

	static Texture2D texture (string name){
		return new Texture2D { name = name };
	}

	[Fact]
	public void back_image_covers_the_screen (){
		back_image_s back = new GameObject("back").AddComponent<back_image_s>();
		back.back_image = texture("back");
		back.Start();
		// The 720 by 1280 rect equals the screen size set in the constructor.
		Assert.Equal("DrawTexture back rect 0 0 720 1280 depth 0 alpha 1 scale 1", output(back.OnGUI).Trim());
	}

	[Fact]
	public void moregames_opens_the_publisher_page_on_began_only (){
		button_moregames_s button = new GameObject("gui").AddComponent<button_moregames_s>();
		button.image = texture("more");
		button.Awake();
		button.Start();
		// A Began touch at (650, 1220) opens the page; a Stationary touch there does not, and a
		// touch at (400, 1220) neither opens the page nor keeps the 1.1 scale.
		touch(650, 1220, TouchPhase.Began);
		Assert.Equal("OpenURL https://play.google.com/store/apps/developer?id=ValraTia%20Publishing", output(button.Update).Trim());
		touch(650, 1220, TouchPhase.Stationary);
		Assert.Equal("", output(button.Update));
		Assert.EndsWith("scale 1.1", output(button.OnGUI).Trim());
		touch(400, 1220, TouchPhase.Began);
		Assert.Equal("", output(button.Update));
		Assert.EndsWith("scale 1", output(button.OnGUI).Trim());
	}

	[Fact]
	public void music_toggle_is_stored_and_follows_the_touch (){
		Func<button_music_s> make = () => {
			GameObject gui = new GameObject("gui");
			gui.AddComponent<AudioSource>();
			button_music_s made = gui.AddComponent<button_music_s>();
			made.image_on = texture("on");
			made.image_off = texture("off");
			made.mus1 = new AudioClip { name = "mus1" };
			return made;
		};
		button_music_s music = make();
		// With no stored choice, Start prints "none", plays the clip and stores "1".
		Assert.Equal("none\nPlay mus1", output(music.Start).Trim());
		Assert.Equal("1", PlayerPrefs.GetString("music"));
		touch(50, 60, TouchPhase.Began);
		// The Began touch stays set, so these ten Updates see a held touch and print nothing; the
		// eleventh Update toggles the music.
		for(int frame = 1; frame <= 10; frame++)
		Assert.Equal("", output(music.Update));
		Assert.Equal("Stop", output(music.Update).Trim());
		Assert.Equal("0", PlayerPrefs.GetString("music"));
		Assert.StartsWith("DrawTexture off", output(music.OnGUI));

		// A new script reads the stored "0", starts silent, and the same eleven-frame hold turns
		// the music back on.
		music = make();
		Assert.Equal("", output(music.Start));
		for(int frame = 1; frame <= 10; frame++)
		music.Update();
		Assert.Equal("Play mus1", output(music.Update).Trim());
		Assert.Equal("1", PlayerPrefs.GetString("music"));
	}

	// Holds a touch inside the button for 12 frames, then ends it, then lifts it, and returns the
	// flag after each frame.
	static int[] hold (Action update, Func<int> flag, float x, float y){
		// Frames 0 to 11 are Stationary, frame 12 is Ended and frame 13 has no touch.
		int[] flags = new int[14];
		for(int frame = 0; frame < 14; frame++)
		{
			if(frame < 12)
			touch(x, y, TouchPhase.Stationary);
			else if(frame == 12)
			touch(x, y, TouchPhase.Ended);
			else
			Input.touches = new Touch[0];
			update();
			flags[frame] = flag();
		}
		return flags;
	}

	/// <summary>
	/// Expected flags: 1 on the first frame, 0 for frames 1 to 9, 1 again on frames 10 and 11, then
	/// 0 after the touch ends.
	/// </summary>
	static readonly int[] held = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 0, 0 };

	[Fact]
	public void left_button_moves_once_then_repeats_while_held (){
		left_button_s button = new GameObject("gui").AddComponent<left_button_s>();
		button.my_block_s = new GameObject("triple_block(Clone)").AddComponent<triple_block_s>();
		button.Start();
		Assert.Equal(held, hold(button.Update, () => button.my_block_s.left, 150, 100));
	}

	[Fact]
	public void right_button_moves_once_then_repeats_while_held_at_its_own_place (){
		right_button_s button = new GameObject("gui").AddComponent<right_button_s>();
		button.my_block_s = new GameObject("triple_block(Clone)").AddComponent<triple_block_s>();
		button.Start();
		Assert.Equal(held, hold(button.Update, () => button.my_block_s.right, 270, 150));
		// The point (150, 100) makes the left button move the block, but it never sets right here.
		Assert.All(hold(button.Update, () => button.my_block_s.right, 150, 100), flag => Assert.Equal(0, flag));
	}

	[Fact]
	public void rotate_button_asks_the_block_to_turn_unless_falling (){
		rotate_button_s button = new GameObject("gui").AddComponent<rotate_button_s>();
		triple_block_s block = new GameObject("triple_block(Clone)").AddComponent<triple_block_s>();
		button.Start();
		touch(650, 60, TouchPhase.Began);
		button.Update();
		Assert.Equal(1, block.change);

		block.change = 0;
		(GameObject.Find("gui_drawer").GetComponent("fall_button_s") as fall_button_s).press = 1;
		button.Update();
		Assert.Equal(0, block.change);

		// With the scene emptied, Update must still run without throwing.
		GameObject.Clear();
		button.Update();
	}

	[Fact]
	public void menu_buttons_load_the_menu (){
		menu_button_s bottom = new GameObject("gui").AddComponent<menu_button_s>();
		menu_button2_s top = new GameObject("gui").AddComponent<menu_button2_s>();
		top.image = texture("menu2");
		bottom.Awake();
		bottom.Start();
		top.Awake();
		top.Start();
		touch(40, 60, TouchPhase.Began);
		// A touch at (40, 60) loads the menu only from the bottom button; (40, 1240) only from the
		// top one.
		Assert.Equal("LoadLevel scene_menu", output(bottom.Update).Trim());
		Assert.Equal("", output(top.Update));
		touch(40, 1240, TouchPhase.Began);
		Assert.Equal("LoadLevel scene_menu", output(top.Update).Trim());
		Assert.Contains("depth -9", output(top.OnGUI));
	}

	[Fact]
	public void rateme_opens_the_market_page (){
		rateme_button_s button = new GameObject("gui").AddComponent<rateme_button_s>();
		button.Awake();
		button.Start();
		touch(450, 60, TouchPhase.Began);
		Assert.Equal("OpenURL market://details?id=com.valratia.colorcubes", output(button.Update).Trim());
	}

	[Fact]
	public void submit_signs_in_and_sends_the_score_to_its_board (){
		submit_button_s button = new GameObject("gui").AddComponent<submit_button_s>();
		start_s start = GameObject.Find("start").GetComponent("start_s") as start_s;
		Assert.Equal("EnableDebugLog True\nStartPlay True\nStartConnections", output(() => { button.Awake(); button.Start(); }).Trim());
		touch(360, 320, TouchPhase.Began);
		// Each pair sits on either side of a step: 70 goes to board 1 and 71 to board 2, then 141,
		// 401 and 601 go to boards 3, 4 and 5.
		int[] scores = { 70, 71, 140, 141, 400, 401, 600, 601 };
		int[] boards = { 1, 2, 2, 3, 3, 4, 4, 5 };
		for(int i = 0; i < scores.Length; i++)
		{
			start.score = scores[i];
			string[] lines = output(button.Update).Trim().Split('\n');
			Assert.Equal(new[] { "submit was pressed", "BeginUserInitiatedSignIn", "SubmitScore YOUR_LEADERBOARD_ID_" + boards[i] + " " + scores[i], "ShowLeaderboards" }, lines);
		}
	}

	[Fact]
	public void touch_button_template_masks_the_corner (){
		touch_button_script button = new GameObject("gui").AddComponent<touch_button_script>();
		button.image = texture("template");
		button.Start();
		// The mask spans -50 to 50 on both axes, while the image is drawn with a zero-size rect.
		Assert.Equal(new float[] { -50, 50, -50, 50 }, new[] { button.mask_x, button.mask_x + button.mask_width, button.mask_y, button.mask_y + button.mask_height });
		Assert.StartsWith("DrawTexture template rect 0 0 0 0", output(button.OnGUI));
	}
}
