// Plays the Unity engine's part for the scripts in src/: builds the scene's objects, calls Awake and
// Start, then runs one frame for each line read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

Screen.width = 720;
Screen.height = 1280;

new GameObject("start").AddComponent<start_s>().score = args.Length > 0 ? int.Parse(args[0]) : 0;
new GameObject("gui_drawer").AddComponent<fall_button_s>();
new GameObject("camera");
triple_block_s block = new GameObject("triple_block(Clone)").AddComponent<triple_block_s>();

GameObject gui = new GameObject("gui");
gui.AddComponent<AudioSource>();
MonoBehaviour[] scripts = {
	gui.AddComponent<back_image_s>(),
	gui.AddComponent<button_moregames_s>(),
	gui.AddComponent<button_music_s>(),
	gui.AddComponent<left_button_s>(),
	gui.AddComponent<menu_button2_s>(),
	gui.AddComponent<menu_button_s>(),
	gui.AddComponent<rateme_button_s>(),
	gui.AddComponent<right_button_s>(),
	gui.AddComponent<rotate_button_s>(),
	gui.AddComponent<submit_button_s>(),
	gui.AddComponent<touch_button_script>(),
};

// What Unity's inspector would set: a blank texture for each texture field, the music clip and the
// block that the move buttons steer.
foreach(MonoBehaviour script in scripts)
foreach(FieldInfo field in script.GetType().GetFields())
if(field.FieldType == typeof(Texture2D))
field.SetValue(script, new Texture2D { name = script.GetType().Name + "." + field.Name });
(gui.GetComponent("button_music_s") as button_music_s).mus1 = new AudioClip { name = "mus1" };
(gui.GetComponent("left_button_s") as left_button_s).my_block_s = block;
(gui.GetComponent("right_button_s") as right_button_s).my_block_s = block;

// Unity calls a message on each script that has a method of that name.
void call (string message, bool enabled_only){
	foreach(MonoBehaviour script in scripts)
	if(script.enabled || !enabled_only)
	{
		GUI.depth = 0;
		GUI.color = new Color(1, 1, 1, 1);
		GUIUtility.scale = new Vector2(1, 1);
		script.GetType().GetMethod(message)?.Invoke(script, null);
	}
}

call("Awake", false);
call("Start", false);

int frame = 0;
string line;
while((line = Console.ReadLine()) != null)
{
	line = line.Trim();
	if(line == "pause" || line == "play")
	{
		call(line, false);
		continue;
	}
	List<Touch> touches = new List<Touch>();
	foreach(string touch in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
	{
		string[] part = touch.Split(',');
		touches.Add(new Touch {
			position = new Vector2(float.Parse(part[0], CultureInfo.InvariantCulture), float.Parse(part[1], CultureInfo.InvariantCulture)),
			phase = Enum.Parse<TouchPhase>(part[2])
		});
	}
	Input.touches = touches.ToArray();

	Console.WriteLine("frame " + ++frame);
	call("Update", true);
	call("OnGUI", true);
	Console.WriteLine("block left " + block.left + " right " + block.right + " change " + block.change);
}
