/*
 * Does the engine's part for the hunt scene: builds the scene as the engine would load it, runs its
 * frames, turns the player's commands into taps and phone moves, and prints the screen as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the hunt scene the way the engine would load it, then drives it frame by frame. The
/// constructor resets the engine, loads the saved keys and sets the screen and gyroscope. It then
/// creates the named objects, turns the creature, blast, radar effect and catch ball into prefabs,
/// and fills every script's empty public object fields by name through get, which keeps one object
/// per name in made. layout then parents each panel's contents, and buttons maps each tappable name
/// to the script method it calls. run parses one command into frames, a tap, a message or a
/// gyroscope attitude, and returns screen, which reads only active objects.
/// </summary>
public class game
{
	/// <summary>
	/// One frame is a thirtieth of a second; wait rounds to whole frames, so wait 0.1 runs 3 frames
	/// and wait 8.5 runs 255.
	/// </summary>
	public const float step = 1f / 30;
	/// <summary>
	/// Order matters: the prefabs in giroscope.cats follow it, and the tests expect cat_find to be
	/// the index plus one.
	/// </summary>
	public static readonly string[] creatures = { "Iguanodon", "Plesiosaurus", "Deinonychus", "Brachiosaurus", "Allosaurus", "Parasaurolophus", "Smilodon", "Ceratosaurs", "Triceratops", "Gallimim", "Spinosaurus", "Mosasaurus" };
	/// <summary>
	/// Each panel first, then what sits in it, so a hidden panel hides them.
	/// </summary>
	static readonly string[][] layout = new[] {
		new[] { "intro_canvas", "text_welcome", "text_center", "text_gyro_support", "text_start", "img_support", "button_start" },
		new[] { "panel_cat_description", "image_cat", "text_cat_name", "text_cat_description", "text_check_collection", "button_ok" },
		new[] { "panel_menu_collection", "text_coins", "button_back", "button_video_ads", "button_private_policy", "panel_center_iphone", "panel_center_ipad", "panel_description" },
		new[] { "panel_description", "img_cat_description", "text_name", "text_description", "button_description_close" },
		new[] { "panel_please_rate", "button_rate_yes", "button_rate_no" },
		new[] { "panel_center_iphone" }.Concat(Enumerable.Range(1, 12).SelectMany(i => new[] { "button_cat" + i + "_ph", "no_cat" + i + "_ph" })).ToArray(),
		new[] { "panel_center_ipad" }.Concat(Enumerable.Range(1, 12).SelectMany(i => new[] { "button_cat" + i + "_pad", "no_cat" + i + "_pad" })).ToArray(),
	};

	/// <summary>
	/// Every object the host builds or looks up, keyed by name; a few keys differ from the object's
	/// own name, such as maincamera and button_menu_off. get adds a name on its first request, so a
	/// name always gives the same object.
	/// </summary>
	Dictionary<string, UnityEngine.Object> made = new Dictionary<string, UnityEngine.Object>();
	/// <summary>
	/// Names the player can tap, each mapped to the script method it runs; tap also requires the
	/// named object to be active.
	/// </summary>
	Dictionary<string, Action> buttons;
	/// <summary>
	/// Seconds stepped by wait, shown at the top of screen; it counts frames, so it still advances
	/// while timeScale is 0.
	/// </summary>
	float time;

	public game(string prefs_file, bool tablet, bool gyro)
	{
		// Clears any earlier scene, calling OnDestroy on its started scripts, and replaces
		// Input.gyro, so a second game in one process starts empty with no old attitude.
		Engine.reset();
		PlayerPrefs.load(prefs_file);
		Screen.width = tablet ? 1536 : 1080;
		Screen.height = tablet ? 2048 : 1920;
		SystemInfo.supportsGyroscope = gyro;

		// camera_view1 writes the gyroscope attitude into this object's rotation, where giroscope
		// on the same object reads it.
		GameObject main_camera = new GameObject("Main Camera", typeof(AudioSource), typeof(camera_view1), typeof(giroscope));
		made["maincamera"] = main_camera;
		made["background"] = new GameObject("background", typeof(Renderer), typeof(camera_view));
		made["radar_line"] = new GameObject("radar_line", typeof(radar_rotate));
		obj("radar_line").GetComponent<radar_rotate>().speedy = 120;
		GameObject ball = new GameObject("ball", typeof(AudioSource), typeof(ball_script));
		intro intro_script = new GameObject("intro", typeof(intro)).GetComponent<intro>();
		new GameObject("ads", typeof(reclam_controller));

		giroscope hunt = main_camera.GetComponent<giroscope>();
		ball_script catcher = ball.GetComponent<ball_script>();
		// Both keys name one object, so a script field named button_menu_off receives the
		// button_menu object; obj creates it if needed.
		made["button_menu_off"] = obj("button_menu");
		// These are registered before fill and carry a RectTransform, so screen can print their
		// size and position; fill would otherwise make plain ones.
		made["image_cat"] = new GameObject("image_cat", typeof(RectTransform), typeof(Image));
		made["img_cat_description"] = new GameObject("img_cat_description", typeof(RectTransform), typeof(Image));
		// Prefabs leave the scene, so they get no frames and no Find call sees them; only their
		// Instantiate copies do.
		GameObject blast = prefab(new GameObject("explosion", typeof(explosion)));
		hunt.cats = creatures.Select(name => prefab(creature(name, blast))).ToArray();
		hunt.radar_effect = prefab(new GameObject("radar_effect", typeof(waveradar)));
		hunt.pball = prefab(catch_ball());
		// fill runs after the hand-made objects, so fields named after them receive those. It only
		// sets null fields, so cats, radar_effect and pball keep the prefabs set above.
		fill(hunt);
		fill(catcher);
		fill(intro_script);
		// obj creates any listed object not made yet; setting the parent keeps its world position
		// and rotation.
		foreach (string[] panel in layout)
		{
			foreach (string name in panel.Skip(1))
				obj(name).transform.parent = obj(panel[0]).transform;
		}
		// Hidden until a script shows it, which also hides everything parented under it.
		obj("intro_canvas").SetActive(false);

		buttons = new Dictionary<string, Action> {
			["button_start"] = intro_script.button_start,
			["button_menu"] = hunt.button_menu,
			["button_ball_active"] = catcher.buttonballactive_,
			["button_ball_deactive"] = catcher.buttonballnoactive,
			["button_ok"] = catcher.button_ok,
			["button_back"] = hunt.button_back,
			["button_video_ads"] = hunt.button_video_ads,
			["button_private_policy"] = hunt.button_private_policy,
			["button_rate_yes"] = hunt.button_rate_yes,
			["button_rate_no"] = hunt.button_rate_no,
			["button_description_close"] = hunt.button_description_close,
		};
		// The method is looked up per number, and both the phone and tablet buttons share it;
		// method is declared inside the loop, so each lambda captures its own.
		for (int i = 1; i <= 12; i++)
		{
			MethodInfo method = typeof(giroscope).GetMethod("button_cat" + i);
			buttons["button_cat" + i + "_ph"] = buttons["button_cat" + i + "_pad"] = () => method.Invoke(hunt, null);
		}
	}

	/// <summary>
	/// The cats tag is how screen finds a live creature. The cat field points at the object itself,
	/// which Instantiate repoints at the clone.
	/// </summary>
	static GameObject creature(string name, GameObject blast)
	{
		GameObject body = new GameObject(name, typeof(cat_script)) { tag = "cats" };
		body.GetComponent<cat_script>().cat = body;
		body.GetComponent<cat_script>().explosion = blast;
		return body;
	}

	/// <summary>
	/// The spinning child is what poketball.ball points to; Instantiate repoints it at the clone's
	/// child, and screen reads its activeSelf to report a blink.
	/// </summary>
	GameObject catch_ball()
	{
		GameObject pball = new GameObject("pball", typeof(poketball));
		GameObject spinner = new GameObject("ball", typeof(pokeball_rotate));
		spinner.transform.parent = pball.transform;
		spinner.GetComponent<pokeball_rotate>().speedy = 90;
		spinner.GetComponent<pokeball_rotate>().speedz = 45;
		pball.GetComponent<poketball>().ball = spinner;
		pball.GetComponent<poketball>().blink = (AudioClip)get("blink", typeof(AudioClip));
		return pball;
	}

	static GameObject prefab(GameObject thing)
	{
		Engine.make_prefab(thing);
		return thing;
	}

	/// <summary>
	/// Gives each empty public field what the editor would: an object, text, image, picture or sound
	/// named after the field; art and sound are blank.
	/// </summary>
	void fill(MonoBehaviour script)
	{
		// DeclaredOnly skips fields inherited from base classes.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			// Only null fields of engine object types are filled; fields already set stay as they
			// are.
			if (field.GetValue(script) == null && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				field.SetValue(script, get(field.Name, field.FieldType));
		}
	}

	/// <summary>
	/// The type only matters on a name's first request. A GameObject is made bare; a component type
	/// gets a new object holding it, stored as its first Behaviour; any other type, such as
	/// AudioClip, is made blank. Later requests return whatever was stored, whatever type is asked
	/// for.
	/// </summary>
	UnityEngine.Object get(string name, Type type)
	{
		if (!made.ContainsKey(name))
		{
			if (type == typeof(GameObject))
				made[name] = new GameObject(name);
			else if (typeof(Component).IsAssignableFrom(type))
				made[name] = new GameObject(name, type).GetComponent<Behaviour>(); // its Text or Image
			else
				made[name] = (UnityEngine.Object)Activator.CreateInstance(type);
			// The name is what shows up later, for example in the sound lines that
			// AudioSource.Play prints.
			made[name].name = name;
		}
		return made[name];
	}

	GameObject obj(string name)
	{
		UnityEngine.Object thing = get(name, typeof(GameObject));
		// A name first stored as a Text or Image still gives back its GameObject.
		return thing is Component part ? part.gameObject : (GameObject)thing;
	}

	/// <summary>
	/// One player's command: wait S, tap NAME, pick or aim PITCH YAW; then the screen.
	/// </summary>
	public string run(string line)
	{
		// RemoveEmptyEntries lets extra spaces pass; a blank line leaves words empty, so words[0]
		// throws IndexOutOfRangeException, which is caught below.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words[0] == "wait")
				wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			else if (words[0] == "tap")
				tap(words[1]);
			else if (words[0] == "pick")
				pick();
			else if (words[0] == "aim")
				aim(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
			else
				throw new FormatException();
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// A bad command still returns the screen, but it runs no frame.
			Console.WriteLine("commands: wait SECONDS | tap BUTTON | pick | aim PITCH YAW");
		}
		return screen();
	}

	public void wait(float seconds)
	{
		// Math.Round(seconds / step) picks the frame count; a wait under half a frame runs none.
		for (int frame = 0; frame < Math.Round(seconds / step); frame++)
		{
			Engine.frame(step);
			time += step;
		}
	}

	void tap(string name)
	{
		if (!buttons.ContainsKey(name))
			Console.WriteLine("there is no button " + name);
		else if (!obj(name).activeInHierarchy)
			Console.WriteLine(name + " is not on screen");
		else
		{
			// The script method runs between frames; the one frame after it lets Update and due
			// Invoke calls show its effect.
			buttons[name]();
			wait(step);
		}
	}

	void pick()
	{
		// Only an active catch ball counts, because the lookup ignores prefabs and hidden objects.
		poketball floating = UnityEngine.Object.FindObjectOfType<poketball>();
		if (floating == null)
			Console.WriteLine("no catch ball floats");
		else
		{
			// SendMessage calls OnMouseDown on every script on the ball, as touching it would.
			floating.gameObject.SendMessage("OnMouseDown");
			wait(step);
		}
	}

	/// <summary>
	/// The gyroscope reports the attitude of a phone whose camera looks at that pitch and yaw.
	/// </summary>
	void aim(float pitch, float yaw)
	{
		// This undoes camera_view1's turn: it computes Euler(90,0,0) times the flipped attitude,
		// and flipping z and w twice gives back the same value. So aim 10 120 leaves the camera at
		// Euler(10,120,0), read back as pitch 10 yaw 120.
		Quaternion look = Quaternion.Inverse(Quaternion.Euler(90, 0, 0)) * Quaternion.Euler(pitch, yaw, 0);
		Input.gyro.attitude = new Quaternion(look.x, look.y, -look.z, -look.w);
		wait(step);
	}

	public string screen()
	{
		// The header shows the time to one decimal and marks a timeScale of 0 as paused.
		var lines = new List<string> { "--- " + time.ToString("0.0", CultureInfo.InvariantCulture) + " s" + (Time.timeScale == 0 ? ", paused" : "") };
		// Only texts on active objects that are not empty appear.
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.text != ""))
			lines.Add(text.gameObject.name + " (" + text.fontSize + " pt): " + text.text);
		foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
		{
			RectTransform frame = image.GetComponent<RectTransform>();
			// The size and anchored y appear only for images with a RectTransform; a missing
			// sprite prints an empty name.
			lines.Add(image.gameObject.name + ": picture " + image.sprite?.name + (frame == null ? "" : ", " + frame.sizeDelta.x + " x " + frame.sizeDelta.y + " at " + frame.anchoredPosition.y));
		}
		// Names of every active object in scene order; prefabs and hidden objects are left out.
		string[] showing = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name).ToArray();
		lines.Add("panels: " + string.Join(" ", showing.Where(n => n.StartsWith("panel_") || n == "intro_canvas")));
		lines.Add("buttons: " + string.Join(" ", showing.Where(n => n.StartsWith("button_"))));
		if (showing.Any(n => n.StartsWith("no_cat")))
			lines.Add("blanks: " + showing.Count(n => n.StartsWith("no_cat")));
		if (obj("targetpoint_on_radar").activeInHierarchy)
			lines.Add("radar marker: " + angle(obj("targetpoint_on_radar").transform.localRotation.eulerAngles.y) + (obj("ray_effect").activeInHierarchy ? ", ray on" : ""));
		lines.Add("radar waves: " + obj("radar_line").transform.childCount);
		Quaternion view = obj("maincamera").transform.rotation;
		lines.Add("camera: pitch " + angle(view.eulerAngles.x) + " yaw " + angle(view.eulerAngles.y));
		// Only active clones carry the tag into the scene, because the prefab creatures are out of
		// it.
		GameObject found = GameObject.FindGameObjectWithTag("cats");
		if (found != null)
		{
			Quaternion at = found.transform.rotation;
			// Angle between the two rotations, 2·acos(|dot|) in degrees. The absolute value is
			// taken because q and -q are the same turn, and Min keeps rounding above 1 out of
			// acos. Equal rotations give 0, and under 30 counts as in view.
			double apart = 2 * Math.Acos(Math.Min(1, Math.Abs(at.x * view.x + at.y * view.y + at.z * view.z + at.w * view.w))) * 180 / Math.PI;
			lines.Add("creature: " + found.name + " at pitch " + angle(at.eulerAngles.x) + " yaw " + angle(at.eulerAngles.y) + (apart < 30 ? ", in view" : ", out of view"));
		}
		if (UnityEngine.Object.FindObjectOfType<explosion>() != null)
			lines.Add("explosion");
		poketball floating = UnityEngine.Object.FindObjectOfType<poketball>();
		if (floating != null)
			lines.Add("catch ball floats" + (floating.ball.activeSelf ? "" : " (blinked off)"));
		// The as cast gives null when no camera feed has been assigned.
		WebCamTexture feed = obj("background").GetComponent<Renderer>().material.mainTexture as WebCamTexture;
		Vector3 scale = obj("background").transform.localScale;
		lines.Add("background: " + (feed != null && feed.isPlaying ? "camera feed playing" : "no camera feed") + ", scale " + scale.x + " " + scale.y + " " + scale.z);
		return string.Join("\n", lines);
	}

	static string angle(float degrees)
	{
		// Maps 0–360 to -180–180 and rounds to 0.1, so 350 prints as -10. Adding 0.0 turns -0 into
		// 0, so -0 is never printed.
		return (Math.Round(degrees > 180 ? degrees - 360 : degrees, 1) + 0.0).ToString(CultureInfo.InvariantCulture);
	}
}
