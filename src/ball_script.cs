/*
 * Runs the capture loop for the spinning ball. Each frame it checks whether the gyroscope aim from
 * giroscope falls inside a window around the object tagged "cats", turns the radar marker, and
 * shows the active or inactive ball button. Pressing the active button (buttonballactive_) starts
 * a 3.5 s hold that drains only while aimed; when it ends, cat_script.mydeath destroys the
 * creature, a further 1.5 s wait follows, and caught_cat is raised. While caught_cat is set, time
 * is frozen and the description card is filled each frame from the PlayerPrefs "cat_find" number.
 * button_ok records that creature under its cat_save key and resumes play.
 */
using UnityEngine;
using UnityEngine.UI;

public class ball_script : MonoBehaviour {

	public GameObject maincamera;
	public GameObject currect_cat;
	public GameObject ray_effect;
	public GameObject targetpoint_on_radar;
	public GameObject button_menu;
	public GameObject button_ball_deactive;
	public GameObject button_ball_active;
	/// <summary>
	/// Result of the aim test, written in the aiming branch of Update; the hold countdown runs
	/// earlier in Update, so it reads the previous frame's value.
	/// </summary>
	public bool see_on_cat;
	public GameObject panel_cat_description;
	public GameObject image_cat;
	public Text text_cat_name;
	public Text text_cat_description;
	public Text text_check_collection;
	/// <summary>
	/// One sprite per creature number from 1 to 12 read from "cat_find": cat01 goes with 1, cat12
	/// with 12.
	/// </summary>
	public Sprite cat01;
	public Sprite cat02;
	public Sprite cat03;
	public Sprite cat04;
	public Sprite cat05;
	public Sprite cat06;
	public Sprite cat07;
	public Sprite cat08;
	public Sprite cat09;
	public Sprite cat10;
	public Sprite cat11;
	public Sprite cat12;
	/// <summary>
	/// These clips are swapped onto the single AudioSource on this object, so playing one replaces
	/// whatever was playing.
	/// </summary>
	public AudioClip boost;
	public AudioClip error;
	public AudioClip click;

	/// <summary>
	/// Resets the shared static flags so the scene never starts mid-capture or with the card open.
	/// It also hides the ray, radar marker, card and both ball buttons until Update decides which
	/// to show.
	/// </summary>
	void Start () {
		spin_speed = 30;
		time_out_nosound = 0;
		button_ball_press = false;
		caught_cat = false;
		ray_effect.active = false;
		targetpoint_on_radar.SetActive(false);
		panel_cat_description.SetActive(false);
		button_ball_deactive.SetActive(false);
		button_ball_active.SetActive(false);
	}
	/// <summary>
	/// Ball spin in degrees per second: 30 while idle, 350 while the ray is held, 50 after a
	/// capture.
	/// </summary>
	private float spin_speed;
	private float rotate_y;
	/// <summary>
	/// Seconds of aimed hold left before the creature is destroyed; it drains only while see_on_cat
	/// holds.
	/// </summary>
	private float timetodeath;
	/// <summary>
	/// Seconds between the creature's destruction and the card opening; it drains only while
	/// timewait is set.
	/// </summary>
	private float timetowait;
	/// <summary>
	/// Creature number copied from "cat_find". When that key is absent it keeps the last value
	/// read, and it starts at 0, which matches no card.
	/// </summary>
	private float cat_nomber;
	/// <summary>
	/// Static so other scripts can see a capture in progress. buttonballactive_ sets it; it is
	/// cleared on capture, when aim is lost, or on reset.
	/// </summary>
	public static bool button_ball_press;
	private bool timewait;
	/// <summary>
	/// Static flag for the open description card. While it is set the game is paused by
	/// Time.timeScale 0, and only button_ok clears it.
	/// </summary>
	public static bool caught_cat;
	/// <summary>
	/// These two fields limit how often the idle branch may stop the AudioSource: each stop adds 2
	/// s to the timer, so repeated stops come at least about 1.9 s apart.
	/// </summary>
	private float time_out_nosound;
	bool time_pause_sound;

	void Update () {

		// Counts down toward the next allowed stop; the timer may end slightly below 0 because it
		// stops counting only once negative.
		if (time_out_nosound >= 0)
		time_out_nosound -= Time.deltaTime;

		// Example: the timer is at 0 with a stop pending. The next frame takes it to about -0.02,
		// the stop fires and the timer becomes about 1.98, so the next stop can come after roughly
		// 1.9 s.
		if (time_pause_sound & time_out_nosound <= 0.1f)
		{
			time_out_nosound += 2;
			GetComponent<AudioSource>().Stop();
			time_pause_sound = false;
		}

		// Losing aim cancels the hold. The idle branch below then resets both timers, so a new
		// press starts again from the full 3.5 s.
		if (button_ball_press)
		{
			if (see_on_cat)
			timetodeath -= Time.deltaTime;
			else button_ball_press = false;
		}

		if (timewait)
			timetowait -= Time.deltaTime;

		// Runs on every frame after the hold has drained, not only the first; repeating these
		// assignments changes nothing. Setting timewait starts the 1.5 s wait.
		if (timetodeath <= 0 & button_ball_press)
		{
			cat_script.mydeath = true;
			targetpoint_on_radar.SetActive(false);
			ray_effect.active = false;
			timewait = true;
		}

		// Fires once the wait has also run out, about 3.5 s of aimed hold plus 1.5 s. The ball
		// count then drops, giroscope.cat_active is set, and caught_cat opens the card further
		// down in this same frame.
		if (timetodeath <= 0 & timetowait <= 0 & button_ball_press & timewait)
		{
			giroscope.poketball--;
			giroscope.cat_active = true;
			spin_speed = 50;
			transform.localRotation = Quaternion.Euler(0, 0, 0);
			button_ball_press = false;
			timewait = false;
			caught_cat = true;
		}

		// The intro hides both ball buttons, but the aiming branch later in this frame can still
		// show the active one.
		if (intro.start_intro)
		{
			button_ball_deactive.SetActive(false);
			button_ball_active.SetActive(false);
		}

		// While giroscope.cat_active is set, aiming, spinning and the radar marker are skipped.
		// This script sets it on capture and never clears it.
		if (giroscope.cat_active)
		{
			if (giroscope.cat_active & !giroscope.menu_collection & !caught_cat & !intro.start_intro)
			{
				button_ball_deactive.SetActive(true);
				button_ball_active.SetActive(false);
			}
		}
	
		else
		{
			// With a gyroscope, the aim must match the creature's own Euler angles; without one,
			// the aim always counts as on target.
			if (camera_view1.gyro_support)
			{
				// The lookup repeats every frame, so it follows whichever object currently carries
				// the "cats" tag.
				currect_cat = GameObject.FindGameObjectWithTag("cats");
				var cat_angles = currect_cat.transform.rotation.eulerAngles;
				var cat_pitch = cat_angles.x;
				var cat_yaw = cat_angles.y;
				// Aim window: yaw within 8 degrees either side, pitch from 3 to 25 degrees above
				// the creature's, and creature pitch at most 60. Example: a creature at x 10, y
				// 120 is hit for rotY 112 to 128 and rotX 13 to 35. Angles are compared as read,
				// in the 0 to 360 range.
				if (giroscope.rotY <= cat_yaw+8 & giroscope.rotY >= cat_yaw-8 & giroscope.rotX <= cat_pitch+25 & giroscope.rotX >= cat_pitch+3 & cat_pitch <= 60)
				see_on_cat = true;
				else see_on_cat = false;
					// These two lines run whether or not the test passed; only the see_on_cat
					// assignment belongs to the if/else.
					targetpoint_on_radar.SetActive(true);
					// The marker turns by the negated yaw difference: rotY 130 against a creature
					// yaw of 120 gives -10 degrees.
					targetpoint_on_radar.transform.localRotation = Quaternion.Euler(90, (giroscope.rotY-cat_yaw)*-1, 0);
			}
			else
			{
				see_on_cat = true;
				targetpoint_on_radar.SetActive(true);
					targetpoint_on_radar.transform.localRotation = Quaternion.Euler(90, 0, 0);
			}

			// Spin accumulates with Time.deltaTime, so it stops while the card has time frozen.
			rotate_y += spin_speed*Time.deltaTime;
			transform.rotation = Quaternion.Euler(0, rotate_y, 0 );

			// Order matters here. A held ray hides both buttons; aim with the collection menu
			// closed offers the active button; anything else resets the capture state.
			if (button_ball_press)
			{
				button_ball_deactive.SetActive(false);
				button_ball_active.SetActive(false);
			}
			else if (see_on_cat & !giroscope.menu_collection)
			{
			button_ball_deactive.SetActive(false);
			button_ball_active.SetActive(true);
			}
			else
			{
				// Idle reset, repeated every frame. It sets the timers back to 3.5 s and 1.5 s and
				// marks a sound stop as pending, so a cancelled hold keeps no progress.
				button_menu.SetActive (true);
				ray_effect.active = false;
				spin_speed = 30;
				timetodeath = 3.5f;
				timetowait = 1.5f;
				time_pause_sound = true;
				button_ball_deactive.SetActive(true);
				button_ball_active.SetActive(false);
			}
		}



		if (caught_cat)
		{
			// Time.timeScale 0 makes Time.deltaTime zero, which freezes every countdown and the
			// spin here. Update still runs, so the card below is refilled every frame.
			Time.timeScale = 0;
			button_menu.SetActive (false);
			panel_cat_description.SetActive(true);

			// "cat_find" is written outside this script; a missing key leaves the previous number
			// in place.
			if (PlayerPrefs.HasKey("cat_find"))
			{
				cat_nomber = PlayerPrefs.GetFloat ("cat_find");

			}

			// Each of the twelve blocks handles one number. It sets the sprite, name and text,
			// then sizes them by giroscope.ratio_phone (a 400 image with fonts 40 and 32, or 300
			// with 32 and 28). It picks the collection line by whether the matching cat_save key
			// exists. The float is compared exactly against whole numbers.
			if (cat_nomber == 1)
			{
				image_cat.GetComponent<Image>().sprite = cat01;
				text_cat_name.text = "Iguanodon";
				text_cat_description.text = "Herbivorous dinosaur, ate only plant food. Its dimensions reached up to 12 meters in length, and weight up to 5 tons. Had a big head. Moved, despite its impressive size quite vigorously, and could reach speeds of up to 30 km/h.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				// Only the key's presence is checked here; button_ok writes it.
				if (PlayerPrefs.HasKey("cat_save_01"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 2)
			{
				image_cat.GetComponent<Image>().sprite = cat02;
				text_cat_name.text = "Plesiosaurus";
				text_cat_description.text = "The plesiosaurus lived in the seas and were excellently adapted for living there. Two pairs of limbs in the form of fins pushed forward a round body, resembling a barrel. Appearance of plesiosaurus was diverse. Some had a small head and a long neck. Others had a large head and a comparatively short neck.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_02"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 3)
			{
				image_cat.GetComponent<Image>().sprite = cat03;
				text_cat_name.text = "Deinonychus";
				text_cat_description.text = "Deinonychus was a very dangerous predator, although its size was small. The body of the lizard was ideally suited for bloody hunting. His jaws were provided with sharp teeth, and on the claws there were huge claws.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_03"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 4)
			{
				image_cat.GetComponent<Image>().sprite = cat04;
				text_cat_name.text = "Brachiosaurus";
				text_cat_description.text = "These incredible dinosaurs lived on Earth in the late Jurassic period, about 156-145 million years ago. The total length of the Brachiosaurus was 22-26 m, and the total height of the dinosaur with its head raised was 14-16 m. The weight of the animal reached 30-40 tons.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_04"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 5)
			{
				image_cat.GetComponent<Image>().sprite = cat05;
				text_cat_name.text = "Allosaurus";
				text_cat_description.text = "The enormous size and incredible strength of the hind legs allowed Allosaurus to quickly overtake his prey. The front paws are very poorly developed. However, claws on the front paws also went into action during the hunt.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_05"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 6)
			{
				image_cat.GetComponent<Image>().sprite = cat06;
				text_cat_name.text = "Parasaurolophus";
				text_cat_description.text = "Parasaurolophus was an incredibly calm animal, not representing any other representatives of the ancient fauna of any danger. However, the unusual dino was vulnerable to predators, since it had no means of protection provided by nature.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_06"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 7)
			{
				image_cat.GetComponent<Image>().sprite = cat07;
				text_cat_name.text = "Smilodon";
				text_cat_description.text = "It is called a saber-toothed tiger - a famous kind of saber-toothed cats that lived 2 million years ago. The size was similar to the modern lion, but the weight was larger, up to 400 kg. Smilodon had huge fangs, which allowed him to easily deal with the victim.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_07"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 8)
			{
				image_cat.GetComponent<Image>().sprite = cat08;
				text_cat_name.text = "Ceratosaurs";
				text_cat_description.text = "The ceratosaurs reached a large size, in length they grew to 6 meters, while the mass could reach up to 1 ton. They moved only on two legs. The tail of these dinosaurs was also large and powerful, it helped not to lose balance and move at a higher speed.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_08"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 9)
			{
				image_cat.GetComponent<Image>().sprite = cat09;
				text_cat_name.text = "Triceratops";
				text_cat_description.text = "The triceratops resembled the appearance of a rhinoceros. The herbivorous ancient animal could weigh up to 10-12 tons with a body length of about 9 meters. His massive head was surrounded by a bone shield and large horns that reliably protected the neck.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_09"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 10)
			{
				image_cat.GetComponent<Image>().sprite = cat10;
				text_cat_name.text = "Gallimim";
				text_cat_description.text = "It is considered the fastest dinosaur, could overtake the ostrich. He had a long beak, a thin neck, a short torso, a soft tail, long strong paws with 3 fingers. Large eyes of the gallimim were located on the sides of the head. The intellect of the reptile was probably about the same as that of birds.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_10"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 11)
			{
				image_cat.GetComponent<Image>().sprite = cat11;
				text_cat_name.text = "Spinosaurus";
				text_cat_description.text = "Predatory spinosaurs moved on two legs and had a characteristic structure of the skull, especially of the teeth. The skull was elongated, resembling the skull of a crocodile. On the back was an unusual comb (sail). In length it could reach 18 meters.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_11"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

			if (cat_nomber == 12)
			{
				image_cat.GetComponent<Image>().sprite = cat12;
				text_cat_name.text = "Mosasaurus";
				text_cat_description.text = "This huge carnivorous lizard resembles the structure of the varan. Instead of limbs, the marine dino had fins. Mosasaurus lived on earth 70-65 million years ago. The body length reached 18 meters. They lived along the coast and hunted down unwary animals approaching the water.";
				if (giroscope.ratio_phone)
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (400,400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else
				{
					image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2 (300,300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}

				if (PlayerPrefs.HasKey("cat_save_12"))
				{
					text_check_collection.text = "It is already in the collection";
				}

				else text_check_collection.text = "Add to the collection";
			}

		}
	}

	/// <summary>
	/// Plays the error clip through the shared AudioSource and changes no other state.
	/// </summary>
	public void buttonballnoactive()
	{
		GetComponent<AudioSource>().clip = error;
		GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Starts a capture. It stores the current ball count in "poketballs" before the capture
	/// decrements it, arms the 3.5 s and 1.5 s timers, and raises spin to 350. It also clears any
	/// pending sound stop so the boost clip is not cut off.
	/// </summary>
	public void buttonballactive_()
	{
		button_menu.SetActive (false);
		ray_effect.active = true;
		PlayerPrefs.SetFloat ("poketballs", giroscope.poketball);

		spin_speed = 350;
		timetodeath = 3.5f;
		timetowait = 1.5f;
		button_ball_press = true;
		time_pause_sound = false;
		GetComponent<AudioSource>().clip = boost;
		GetComponent<AudioSource>().Play();
		button_ball_active.SetActive(false);
	}

	public void button_ok()
	{
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();

		// Records the shown creature by setting its cat_save key. A number outside 1 to 12 saves
		// nothing.
		if (cat_nomber == 1)
		{PlayerPrefs.SetFloat ("cat_save_01", 1.0f); }

		if (cat_nomber == 2)
		{PlayerPrefs.SetFloat ("cat_save_02", 1.0f); }

		if (cat_nomber == 3)
		{PlayerPrefs.SetFloat ("cat_save_03", 1.0f); }

		if (cat_nomber == 4)
		{PlayerPrefs.SetFloat ("cat_save_04", 1.0f); }

		if (cat_nomber == 5)
		{PlayerPrefs.SetFloat ("cat_save_05", 1.0f); }

		if (cat_nomber == 6)
		{PlayerPrefs.SetFloat ("cat_save_06", 1.0f); }

		if (cat_nomber == 7)
		{PlayerPrefs.SetFloat ("cat_save_07", 1.0f); }

		if (cat_nomber == 8)
		{PlayerPrefs.SetFloat ("cat_save_08", 1.0f); }

		if (cat_nomber == 9)
		{PlayerPrefs.SetFloat ("cat_save_09", 1.0f); }

		if (cat_nomber == 10)
		{PlayerPrefs.SetFloat ("cat_save_10", 1.0f); }

		if (cat_nomber == 11)
		{PlayerPrefs.SetFloat ("cat_save_11", 1.0f); }

		if (cat_nomber == 12)
		{PlayerPrefs.SetFloat ("cat_save_12", 1.0f); }

		// Restoring Time.timeScale to 1 lets the countdowns and spin move again.
		// giroscope.cat_active stays set, so the aiming branch stays off.
		caught_cat = false;
		Time.timeScale = 1;
		button_menu.SetActive(true);
		panel_cat_description.SetActive(false);
		giroscope.nashel = false;
		reclam_controller.reclam_on = true;
	}
}
