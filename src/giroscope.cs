/*
 * Runs the search loop and the collection menu of a find-and-catch game on one MonoBehaviour. Each
 * frame Update publishes this object's rotation and the screen shape in static fields, counts two
 * timers down while cat_active is set, and fires radar pulses that roll s. It spawns a pball
 * prefab when s comes up 7, and spawns a random prefab from cats once timein runs out, which
 * clears cat_active. The same Update then refreshes the HUD texts and, while menu_collection is
 * set, freezes time and fills either the twelve-slot grid from saved keys or the description card
 * chosen by cat_collection. The public button_ methods are UI handlers that mostly set these
 * fields and play a click; Update acts on them on the following frames.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class giroscope : MonoBehaviour
{
	/// <summary>
	/// Ball count and spawn countdown, static so other classes can reach them. poketball is loaded
	/// from the "poketballs" key in Start and is never saved back here; it decides whether a spawn
	/// may happen and which radar roll range is used. timein counts down in seconds while
	/// cat_active is set, triggers the spawn at zero, and its size picks the radar tier.
	/// </summary>
	public static float poketball, timein;
	/// <summary>
	/// Seconds until the next radar pulse. Start turns its default 0 into 5, and each pulse adds
	/// time back, more in the far tier than in the near ones.
	/// </summary>
	float time_wave;
	/// <summary>
	/// Index into cats of the most recently spawned prefab.
	/// </summary>
	public int n;
	/// <summary>
	/// Roll made at each radar pulse; a ball spawns on the frame it equals 7. After a ball spawns
	/// it is rerolled over 0 to 99.
	/// </summary>
	private int s;
	/// <summary>
	/// Status flags that the pulse tiers and the spawn set so that at most one is true; each
	/// selects one text_now message in Update. Before the first pulse none is set and text_now
	/// keeps its scene text.
	/// </summary>
	bool daleko, sredne, blizko;
	/// <summary>
	/// cat_active runs the timers and pulses, menu_collection marks the collection menu as open,
	/// and poket_ball_spawn_active allows one ball spawn. Within this class only Start sets
	/// cat_active and poket_ball_spawn_active to true; the cat spawn and the ball spawn clear them.
	/// </summary>
	public static bool cat_active, menu_collection,poket_ball_spawn_active;
	/// <summary>
	/// Persisted count of menu openings, stored as a float under "rate_newgame"; it only grows
	/// while the "rate_gp" key is absent.
	/// </summary>
	float rate_newgame;
	/// <summary>
	/// Roll of 0 to 3 made in button_menu; only a 3 can raise the rating prompt.
	/// </summary>
	int random_recl;
	/// <summary>
	/// While true, Update holds Time.timeScale at 0 and shows panel_please_rate; only the two rate
	/// buttons clear it.
	/// </summary>
	bool rate_gp;
	/// <summary>
	/// Set when a cat spawns and cleared by every radar pulse; selects the "You met the dinosaur"
	/// message.
	/// </summary>
	public static bool nashel;
	/// <summary>
	/// button_menu_off is hidden while the menu is open, radar_effect is cloned under radar_line on
	/// each pulse, and pball is the prefab spawned when s hits 7.
	/// </summary>
	public GameObject button_menu_off,radar_effect,radar_line,pball;
	GameObject currect_cat;
	/// <summary>
	/// Prefabs that a spawn picks from with equal odds.
	/// </summary>
	public GameObject[] cats;
	/// <summary>
	/// ping plays on every radar pulse, click on every button handler.
	/// </summary>
	public AudioClip ping,click;
	public Text text_now,text_pokeball;
	/// <summary>
	/// Roll of 1 to 3 taken on card taps and on closing a card; a 2 sets
	/// reclam_controller.reclam_on.
	/// </summary>
	int r_random;
	/// <summary>
	/// Selected card number 1 to 12, written by button_cat1 to button_cat12. Update compares it
	/// with exact float literals, which matches because it is only ever assigned those same
	/// literals.
	/// </summary>
	float cat_collection;
	/// <summary>
	/// True shows the description card and false the grid, while the menu is open.
	/// </summary>
	bool collection_cat;
	       
	/// <summary>
	/// Image whose sprite, size and position are set for the chosen card.
	/// </summary>
	public GameObject img_cat_description;
	
	public Text text_name;
	public Text text_description;
	public Text text_coins;
	
	public GameObject panel_menu_collection;
	/// <summary>
	/// panel_center_iphone and panel_center_ipad hold the grid for tall and wide screens; Update
	/// shows only the one matching ratio_phone.
	/// </summary>
	public GameObject panel_center_ipad;
	public GameObject panel_center_iphone;
	public GameObject panel_description;
	public GameObject panel_please_rate;
	
	/// <summary>
	/// Twelve card buttons for the tall-screen grid; each is shown only when its zero-padded
	/// cat_save key exists, and otherwise its paired no_cat object is shown instead.
	/// </summary>
	public GameObject button_cat1_ph;
	public GameObject button_cat2_ph;
	public GameObject button_cat3_ph;
	public GameObject button_cat4_ph;
	public GameObject button_cat5_ph;
	public GameObject button_cat6_ph;
	public GameObject button_cat7_ph;
	public GameObject button_cat8_ph;
	public GameObject button_cat9_ph;
	public GameObject button_cat10_ph;
	public GameObject button_cat11_ph;
	public GameObject button_cat12_ph;

	/// <summary>
	/// Placeholders shown in place of the tall-screen buttons for cards without a saved key.
	/// </summary>
	public GameObject no_cat1_ph;
	public GameObject no_cat2_ph;
	public GameObject no_cat3_ph;
	public GameObject no_cat4_ph;
	public GameObject no_cat5_ph;
	public GameObject no_cat6_ph;
	public GameObject no_cat7_ph;
	public GameObject no_cat8_ph;
	public GameObject no_cat9_ph;
	public GameObject no_cat10_ph;
	public GameObject no_cat11_ph;
	public GameObject no_cat12_ph;

	/// <summary>
	/// The same twelve buttons for the wide-screen grid, driven by the same keys.
	/// </summary>
	public GameObject button_cat1_pad;
	public GameObject button_cat2_pad;
	public GameObject button_cat3_pad;
	public GameObject button_cat4_pad;
	public GameObject button_cat5_pad;
	public GameObject button_cat6_pad;
	public GameObject button_cat7_pad;
	public GameObject button_cat8_pad;
	public GameObject button_cat9_pad;
	public GameObject button_cat10_pad;
	public GameObject button_cat11_pad;
	public GameObject button_cat12_pad;

	/// <summary>
	/// Wide-screen placeholders, paired one to one with the buttons above.
	/// </summary>
	public GameObject no_cat1_pad;
	public GameObject no_cat2_pad;
	public GameObject no_cat3_pad;
	public GameObject no_cat4_pad;
	public GameObject no_cat5_pad;
	public GameObject no_cat6_pad;
	public GameObject no_cat7_pad;
	public GameObject no_cat8_pad;
	public GameObject no_cat9_pad;
	public GameObject no_cat10_pad;
	public GameObject no_cat11_pad;
	public GameObject no_cat12_pad;

	/// <summary>
	/// Description sprites: cat01 is used when cat_collection is 1, and so on up to cat12.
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
	/// This object's pitch and yaw in degrees, published every frame for other classes; rotX is
	/// kept in 0 to 89.
	/// </summary>
	public static float rotX,rotY;
	
	/// <summary>
	/// Aspect values recomputed every frame in Update.
	/// </summary>
	float display_ratio,screen_height,screen_width;
	/// <summary>
	/// True on tall screens; picks the grid panel and the card layout.
	/// </summary>
	public static bool ratio_phone;

	/// <summary>
	/// Hides all menu panels, loads the ball count with a default of 3 when no value is saved, arms
	/// the search loop and draws the first spawn delay.
	/// </summary>
	void Start () 
	{
		panel_menu_collection.SetActive (false);
		panel_center_ipad.SetActive (false);
		panel_center_iphone.SetActive (false);
		panel_description.SetActive (false);
		panel_please_rate.SetActive (false);
		if (PlayerPrefs.HasKey ("poketballs"))
		{
			poketball = PlayerPrefs.GetFloat ("poketballs");
		}
		else 
		{
			poketball = 3;
		}
		poket_ball_spawn_active = true;
		cat_active = true;
		menu_collection = false;
		// Integer overload with an exclusive upper bound: 30 to 69 seconds before the first spawn
		// attempt.
		timein=UnityEngine.Random.Range(30,70);
		// time_wave starts at 0, so the first radar pulse comes after 5 seconds.
		time_wave += 5;
		if (PlayerPrefs.HasKey ("rate_newgame")) 
		{
			rate_newgame = PlayerPrefs.GetFloat ("rate_newgame");
		} 
		else 
		{
			rate_newgame = 0;
		}

	}

	void Update () 
	{
		// eulerAngles gives each angle in 0 to 360, so a small tilt the other way reads near 360;
		// any value of 90 or more is flattened to 0.
		var rot = transform.rotation.eulerAngles;
		rotX = rot.x;
		rotY = rot.y;
		if (rotX >= 90) 
		{
			rotX = 0;
		}

		screen_height = Screen.height;
		screen_width = Screen.width;
		// Adds 0.01 before comparing with 1.4. Example: height 1920 and width 1080 give 1.787, so
		// ratio_phone is true; 2048 by 1536 gives 1.343, so it is false. A result of exactly 1.4
		// passes neither test and keeps the previous value.
		display_ratio = (screen_height / screen_width) + 0.01f;

		if (display_ratio > 1.4f) 
		{
			ratio_phone = true;
		}
		if (display_ratio < 1.4f) 
		{
			ratio_phone = false;
		}
		
		// Time.deltaTime is scaled, so while the menu or the rating prompt holds timeScale at 0,
		// both timers stop.
		if (cat_active) 
		{
			timein -= Time.deltaTime;
			time_wave -= Time.deltaTime;

			// Spawns one ball when the last roll came up 7, pitched within 0 to 30 degrees and
			// with its yaw jittered up to 15 degrees either side. Clearing the flag and rerolling
			// s keep it from spawning again on the next frame.
			if (s==7 & poket_ball_spawn_active==true) 
			{
				Instantiate(pball, new Vector3(0,1,-10),Quaternion.Euler(Mathf.Clamp(rotX,0,30),rotY+UnityEngine.Random.Range(-15f,15f),0));
				s = UnityEngine.Random.Range (0, 100);
				poket_ball_spawn_active = false;
			}

		// Far tier, for timein of 20 or more. The roll range is narrower with one ball or fewer
		// left, so 7 comes up 1 in 7 instead of 1 in 13. The next pulse comes 5 to 24 seconds
		// later, which makes time_wave positive so the lower tiers skip this frame.
		if (time_wave <= 0 && timein >= 20) 
			{
				// Each pulse clones the radar effect under radar_line at a fixed local offset and
				// plays ping.
				GameObject anim_radar = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270, 0, 0));
				anim_radar.transform.parent = radar_line.transform;
				anim_radar.transform.localPosition = new Vector3 (0, 0.6f, 0);
				if (poketball <= 1) 
				{
					s = UnityEngine.Random.Range (2, 9);
				}
				else {
					s = UnityEngine.Random.Range (0, 13);
				}
				GetComponent<AudioSource> ().clip = ping;
				GetComponent<AudioSource> ().Play ();
				daleko = true;
				sredne = false;
				blizko = false;
				nashel = false;
				time_wave += UnityEngine.Random.Range (5, 25);
			}

			// Middle tier, for timein from 11 up to 20: 7 comes up 1 in 10 with few balls, else 1
			// in 18. It may push timein back by up to 7 seconds and schedules the next pulse 3
			// seconds later. Example: timein 19 plus a roll of 5 gives 24, which is still 21 at
			// the next pulse, so that pulse falls in the far tier.
			if (time_wave <= 0 && timein >= 11 && time_wave <= 19) 
			{
				GameObject anim_radar = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270, 0, 0));
				anim_radar.transform.parent = radar_line.transform;
				anim_radar.transform.localPosition = new Vector3 (0, 0.6f, 0);
				if (poketball <= 1) 
				{
					s = UnityEngine.Random.Range (2, 12);
				}
				else {
					s = UnityEngine.Random.Range (0, 18);
				}
				GetComponent<AudioSource> ().clip = ping;
				GetComponent<AudioSource> ().Play ();
				daleko = false;
				sredne = true;
				blizko = false;
				nashel = false;
				timein += UnityEngine.Random.Range (0, 8);
				time_wave += 3.0f;
			}

			// Near tier, for timein from 1 up to 11: 7 comes up 1 in 16 with few balls, else 1 in
			// 25. Pulses repeat every second and may push timein back by at most 1 second. Below 1
			// second no pulse fires before the spawn.
			if (time_wave <= 0 && timein >= 1 && time_wave <= 10) 
			{
				GameObject anim_radar = Instantiate (radar_effect,new Vector3(0,0,0), Quaternion.Euler (270, 0, 0));
				anim_radar.transform.parent = radar_line.transform;
				anim_radar.transform.localPosition = new Vector3 (0, 0.6f, 0);
				if (poketball <= 1) 
				{
					s = UnityEngine.Random.Range (2, 18);
				}
				else {
					s = UnityEngine.Random.Range (0, 25);
				}
				GetComponent<AudioSource> ().clip = ping;
				GetComponent<AudioSource> ().Play ();
				daleko = false;
				sredne = false;
				blizko = true;
				nashel = false;
				timein += UnityEngine.Random.Range (0, 2);
				time_wave++;

			}
		}

		// With no ball left, the spawn is postponed by 2 to 14 seconds and the search loop keeps
		// running. Otherwise one prefab is spawned and the loop stops until cat_active is set
		// again.
		if (timein <= 0 && cat_active) 
		{
			if (poketball >= 1) 
			{
				// cats must hold at least one prefab. n ranges over 0 to cats.Length - 1; cats[n] is
				// card n + 1, stored as a float under "cat_find".
				n = UnityEngine.Random.Range (0,cats.Length);
				PlayerPrefs.SetFloat ("cat_find", n + 1);
				currect_cat = cats[n];

				// With gyro support the prefab appears at a fixed height of 3, otherwise at a
				// random height from 2.1 to 4.1. Its pitch is clamped to 0 to 20 and it faces the
				// current yaw.
				if (camera_view1.gyro_support == true) {
					Instantiate (currect_cat, new Vector3 (0, 3f, -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));
				} else {
					Instantiate (currect_cat, new Vector3 (0, UnityEngine.Random.Range(2.1f,4.1f), -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));
				}
				// Only the found flag stays set and the loop is switched off. The next delay is
				// drawn as 30 to 89 seconds, ready for when cat_active is set again.
				daleko = false;
				sredne = false;
				blizko = false;
				nashel = true;
				cat_active = false;
				timein = UnityEngine.Random.Range (30, 90);
				time_wave += 10;
			} 
			else 
			{
				timein += UnityEngine.Random.Range (2, 15);
			}
		}


		// When all four flags hold at once, the HUD and menu refresh below is skipped for the
		// frame.
		if (ball_script.caught_cat == true & menu_collection == true & collection_cat == true & intro.start_intro == true) 
		{

		} 
		else 
		{
			// The count uses the float's default formatting, so 3 shows as "x 3".
			text_pokeball.text = "x " + poketball;
			
			// The flags are set so that at most one holds; if none does, the message is left
			// unchanged.
			if (daleko) 
			{
				text_now.text = "Keep search...";
			}
			if (sredne) 
			{
				text_now.text = "Dinosaur is somewhere near...";
			}
			if (blizko) 
			{
				text_now.text = "Dinosaur just near...";
			}
			if (nashel) 
			{
				text_now.text = "You met the dinosaur";
			}

			// While the menu is open, timeScale is forced to 0 every frame, which pauses the
			// timers above; button_back sets it back to 1.
			if (menu_collection) 
			{
				Time.timeScale = 0;
				button_menu_off.SetActive (false);
				panel_menu_collection.SetActive (true);
				text_coins.text = "x " + poketball;


				// Each of the twelve branches below sets the sprite and the layout, then the name
				// and text. On tall screens the image is 500 by 500, sits 350 below its anchor and
				// uses 32-point text; otherwise it is 300 by 300 at 230 below with 28-point text.
				// A value outside 1 to 12 matches no branch, and the panel keeps its previous
				// content.
				if(collection_cat)
				{
					panel_description.SetActive(true);
					panel_center_iphone.SetActive(false);
					panel_center_ipad.SetActive(false);
					if(cat_collection == 1f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat01;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Iguanodon";
						text_description.text = "Herbivorous dinosaur, ate only plant food. Its dimensions reached up to 12 meters in length, and weight up to 5 tons. Had a big head. Moved, despite its impressive size quite vigorously, and could reach speeds of up to 30 km/h.";
					}
					if(cat_collection == 2f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat02;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Plesiosaurus";
						text_description.text = "The plesiosaurus lived in the seas and were excellently adapted for living there. Two pairs of limbs in the form of fins pushed forward a round body, resembling a barrel. Appearance of plesiosaurus was diverse. Some had a small head and a long neck. Others had a large head and a comparatively short neck.";
					}
					
					if(cat_collection == 3f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat03;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Deinonychus";
						text_description.text = "Deinonychus was a very dangerous predator, although its size was small. The body of the lizard was ideally suited for bloody hunting. His jaws were provided with sharp teeth, and on the claws there were huge claws.";
					}
					
					if(cat_collection == 4f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat04;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Brachiosaurus";
						text_description.text = "These incredible dinosaurs lived on Earth in the late Jurassic period, about 156-145 million years ago. The total length of the Brachiosaurus was 22-26 m, and the total height of the dinosaur with its head raised was 14-16 m. The weight of the animal reached 30-40 tons.";
					}
					
					if(cat_collection == 5f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat05;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Allosaurus";
						text_description.text = "The enormous size and incredible strength of the hind legs allowed Allosaurus to quickly overtake his prey. The front paws are very poorly developed. However, claws on the front paws also went into action during the hunt.";
					}
					
					if(cat_collection == 6f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat06;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Parasaurolophus";
						text_description.text = "Parasaurolophus was an incredibly calm animal, not representing any other representatives of the ancient fauna of any danger. However, the unusual dino was vulnerable to predators, since it had no means of protection provided by nature.";
					}
					
					if(cat_collection == 7f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat07;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Smilodon";
						text_description.text = "It is called a saber-toothed tiger - a famous kind of saber-toothed cats that lived 2 million years ago. The size was similar to the modern lion, but the weight was larger, up to 400 kg. Smilodon had huge fangs, which allowed him to easily deal with the victim.";
					}
					
					if(cat_collection == 8f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat08;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Ceratosaurs";
						text_description.text = "The ceratosaurs reached a large size, in length they grew to 6 meters, while the mass could reach up to 1 ton. They moved only on two legs. The tail of these dinosaurs was also large and powerful, it helped not to lose balance and move at a higher speed.";
					}
					
					if(cat_collection == 9f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat09;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Triceratops";
						text_description.text = "The triceratops resembled the appearance of a rhinoceros. The herbivorous ancient animal could weigh up to 10-12 tons with a body length of about 9 meters. His massive head was surrounded by a bone shield and large horns that reliably protected the neck.";
					}
					
					if(cat_collection == 10f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat10;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Gallimim";
						text_description.text = "It is considered the fastest dinosaur, could overtake the ostrich. He had a long beak, a thin neck, a short torso, a soft tail, long strong paws with 3 fingers. Large eyes of the gallimim were located on the sides of the head. The intellect of the reptile was probably about the same as that of birds.";
					}
					
					if(cat_collection == 11f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat11;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Spinosaurus";
						text_description.text = "Predatory spinosaurs moved on two legs and had a characteristic structure of the skull, especially of the teeth. The skull was elongated, resembling the skull of a crocodile. On the back was an unusual comb (sail). In length it could reach 18 meters.";
					}
					
					if(cat_collection == 12f)
					{
						img_cat_description.GetComponent<Image>().sprite = cat12;
						if(ratio_phone)
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 500);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -350);
							text_description.fontSize = 32;
						}
						else
						{
							img_cat_description.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
							img_cat_description.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
							text_description.fontSize = 28;
						}
						text_name.text = "Mosasaurus";
						text_description.text = "This huge carnivorous lizard resembles the structure of the varan. Instead of limbs, the marine dino had fins. Mosasaurus lived on earth 70-65 million years ago. The body length reached 18 meters. They lived along the coast and hunted down unwary animals approaching the water.";
					}
				}
				else 
				{	
					// Grid view: each slot shows its button when the matching cat_save key exists
					// and its placeholder otherwise. Only the key's presence counts, not its
					// stored value, and the grid is rebuilt from the keys every frame.
					panel_description.SetActive(false);
					if (ratio_phone) 
					{
						panel_center_iphone.SetActive (true);
						panel_center_ipad.SetActive (false);

						if (PlayerPrefs.HasKey ("cat_save_01")) 
						{
							button_cat1_ph.SetActive (true);
							no_cat1_ph.SetActive (false);
						}
						else 
						{
							button_cat1_ph.SetActive (false);
							no_cat1_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_02")) 
						{
							button_cat2_ph.SetActive (true);
							no_cat2_ph.SetActive (false);
						}
						else 
						{
							button_cat2_ph.SetActive (false);
							no_cat2_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_03")) 
						{
							button_cat3_ph.SetActive (true);
							no_cat3_ph.SetActive (false);
						}
						else 
						{
							button_cat3_ph.SetActive (false);
							no_cat3_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_04")) 
						{
							button_cat4_ph.SetActive (true);
							no_cat4_ph.SetActive (false);
						}
						else 
						{
							button_cat4_ph.SetActive (false);
							no_cat4_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_05")) 
						{
							button_cat5_ph.SetActive (true);
							no_cat5_ph.SetActive (false);
						}
						else 
						{
							button_cat5_ph.SetActive (false);
							no_cat5_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_06")) 
						{
							button_cat6_ph.SetActive (true);
							no_cat6_ph.SetActive (false);
						}
						else 
						{
							button_cat6_ph.SetActive (false);
							no_cat6_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_07")) 
						{
							button_cat7_ph.SetActive (true);
							no_cat7_ph.SetActive (false);
						}
						else 
						{
							button_cat7_ph.SetActive (false);
							no_cat7_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_08")) 
						{
							button_cat8_ph.SetActive (true);
							no_cat8_ph.SetActive (false);
						}
						else 
						{
							button_cat8_ph.SetActive (false);
							no_cat8_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_09")) 
						{
							button_cat9_ph.SetActive (true);
							no_cat9_ph.SetActive (false);
						}
						else 
						{
							button_cat9_ph.SetActive (false);
							no_cat9_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_10")) 
						{
							button_cat10_ph.SetActive (true);
							no_cat10_ph.SetActive (false);
						}
						else 
						{
							button_cat10_ph.SetActive (false);
							no_cat10_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_11")) 
						{
							button_cat11_ph.SetActive (true);
							no_cat11_ph.SetActive (false);
						}
						else 
						{
							button_cat11_ph.SetActive (false);
							no_cat11_ph.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_12")) 
						{
							button_cat12_ph.SetActive (true);
							no_cat12_ph.SetActive (false);
						}
						else 
						{
							button_cat12_ph.SetActive (false);
							no_cat12_ph.SetActive (true);
						}
					}
					else 
					{
						// The same twelve checks, applied to the wide-screen grid.
						panel_center_ipad.SetActive (true);
						panel_center_iphone.SetActive (false);

						if (PlayerPrefs.HasKey ("cat_save_01")) 
						{
							button_cat1_pad.SetActive (true);
							no_cat1_pad.SetActive (false);
						}
						else 
						{
							button_cat1_pad.SetActive (false);
							no_cat1_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_02")) 
						{
							button_cat2_pad.SetActive (true);
							no_cat2_pad.SetActive (false);
						}
						else 
						{
							button_cat2_pad.SetActive (false);
							no_cat2_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_03")) 
						{
							button_cat3_pad.SetActive (true);
							no_cat3_pad.SetActive (false);
						}
						else 
						{
							button_cat3_pad.SetActive (false);
							no_cat3_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_04")) 
						{
							button_cat4_pad.SetActive (true);
							no_cat4_pad.SetActive (false);
						}
						else 
						{
							button_cat4_pad.SetActive (false);
							no_cat4_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_05")) 
						{
							button_cat5_pad.SetActive (true);
							no_cat5_pad.SetActive (false);
						}
						else 
						{
							button_cat5_pad.SetActive (false);
							no_cat5_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_06")) 
						{
							button_cat6_pad.SetActive (true);
							no_cat6_pad.SetActive (false);
						}
						else 
						{
							button_cat6_pad.SetActive (false);
							no_cat6_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_07")) 
						{
							button_cat7_pad.SetActive (true);
							no_cat7_pad.SetActive (false);
						}
						else 
						{
							button_cat7_pad.SetActive (false);
							no_cat7_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_08")) 
						{
							button_cat8_pad.SetActive (true);
							no_cat8_pad.SetActive (false);
						}
						else 
						{
							button_cat8_pad.SetActive (false);
							no_cat8_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_09")) 
						{
							button_cat9_pad.SetActive (true);
							no_cat9_pad.SetActive (false);
						}
						else 
						{
							button_cat9_pad.SetActive (false);
							no_cat9_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_10")) 
						{
							button_cat10_pad.SetActive (true);
							no_cat10_pad.SetActive (false);
						}
						else 
						{
							button_cat10_pad.SetActive (false);
							no_cat10_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_11")) 
						{
							button_cat11_pad.SetActive (true);
							no_cat11_pad.SetActive (false);
						}
						else 
						{
							button_cat11_pad.SetActive (false);
							no_cat11_pad.SetActive (true);
						}
						
						if (PlayerPrefs.HasKey ("cat_save_12")) 
						{
							button_cat12_pad.SetActive (true);
							no_cat12_pad.SetActive (false);
						}
						else 
						{
							button_cat12_pad.SetActive (false);
							no_cat12_pad.SetActive (true);
						}
					}
				}
			}
		}

		// Keeps the game paused every frame until a rate button clears rate_gp.
		if(rate_gp)
		{
			Time.timeScale = 0;
			panel_please_rate.SetActive(true);
		}
	}

	/// <summary>
	/// Opens the collection menu unless all four listed flags are set. The rating prompt is offered
	/// only while the "rate_gp" key is absent: each opening adds 1 to the saved counter and rolls 0
	/// to 3, and a 3 with a counter of at least 3 raises it. Example: the first two openings can
	/// never prompt, and from the third on each has a 1 in 4 chance.
	/// </summary>
	public void button_menu()
	{
		if (intro.start_intro == true & ball_script.button_ball_press == true & menu_collection == true & ball_script.caught_cat == true) 
		{
		} 
		else 
		{
			menu_collection = true;
			GetComponent<AudioSource>().clip = click;
			GetComponent<AudioSource>().Play();

			if(PlayerPrefs.HasKey("rate_gp"))
			{
				rate_gp = false;
			}
			else
			{
				random_recl = UnityEngine.Random.Range(0,4);
				rate_newgame ++;
				// Saved before the roll is tested, so the count persists even when no prompt
				// follows.
				PlayerPrefs.SetFloat("rate_newgame", rate_newgame);
				if(random_recl == 3 & rate_newgame >= 3.0)
				{
					rate_gp = true;
				}
				else
				{
					rate_gp = false;
				}
			}
		}
	}

	/// <summary>
	/// Resumes time, opens a link with Application.OpenURL and stores the "rate_gp" key so
	/// button_menu never prompts again. menu_collection stays set, so while the menu remains open
	/// Update sets timeScale back to 0 on the next frame.
	/// </summary>
	public void button_rate_yes()
	{
		Time.timeScale = 1;
		Application.OpenURL("market://details?id=com.example.pixel_dino_go");
		PlayerPrefs.SetFloat("rate_gp", 1);
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		panel_please_rate.SetActive(false);
		rate_gp = false;
	}

	/// <summary>
	/// Does the same as button_rate_yes without opening a link; either answer stops all later
	/// prompts.
	/// </summary>
	public void button_rate_no()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetFloat("rate_gp", 1);
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		panel_please_rate.SetActive(false);
		rate_gp = false;
	}

	/// <summary>
	/// Only plays the click and sets the static reclam_controller.reclam_video_on flag.
	/// </summary>
	public void button_video_ads()
	{
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		reclam_controller.reclam_video_on = true;
	}


	/// <summary>
	/// Plays the click and opens a fixed link with Application.OpenURL; game state is not touched.
	/// </summary>
	public void button_private_policy()
	{
		GetComponent<AudioSource> ().clip = click;
		GetComponent<AudioSource> ().Play ();
		Application.OpenURL("https://docs.example/privacy-policy");
	}

	/// <summary>
	/// Closes the menu: it resumes time so the search timers run again, shows the menu button, and
	/// clears collection_cat so the next opening starts on the grid. It sets
	/// reclam_controller.reclam_on on every call.
	/// </summary>
	public void button_back()
	{
		Time.timeScale = 1;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		button_menu_off.SetActive (true);
		panel_menu_collection.SetActive (false);
		
		collection_cat = false;
		menu_collection = false;
		reclam_controller.reclam_on = true;
	}

	/// <summary>
	/// Selects card 1 for the description view, which Update draws on the next frame. Range(1, 4)
	/// yields 1 to 3, so one tap in three sets reclam_controller.reclam_on. button_cat2 to
	/// button_cat12 repeat this with their own number.
	/// </summary>
	public void button_cat1()
	{
		cat_collection = 1f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1,4);
		if(r_random == 2)
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	/// <summary>
	/// Card 2, with the same one-in-three roll as button_cat1.
	/// </summary>
	public void button_cat2()
	{
		cat_collection = 2f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1,4);
		if(r_random == 2)
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat3()
	{
		cat_collection = 3f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat4()
	{
		cat_collection = 4f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat5()
	{
		cat_collection = 5f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat6()
	{
		cat_collection = 6f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat7()
	{
		cat_collection = 7f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat8()
	{
		cat_collection = 8f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat9()
	{
		cat_collection = 9f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat10()
	{
		cat_collection = 10f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	public void button_cat11()
	{
		cat_collection = 11f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	/// <summary>
	/// Card 12, the highest number the description branches in Update handle.
	/// </summary>
	public void button_cat12()
	{
		cat_collection = 12f;
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = true;
	}

	/// <summary>
	/// Returns from the description card to the grid, with the same one-in-three roll as the card
	/// taps. cat_collection keeps its last value until another card is tapped.
	/// </summary>
	public void button_description_close()
	{
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
		r_random = UnityEngine.Random.Range(1, 4);
		if (r_random == 2) 
		{
			reclam_controller.reclam_on = true;
		}
		collection_cat = false;
	}
}
