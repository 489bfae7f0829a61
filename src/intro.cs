using UnityEngine;
using UnityEngine.UI;

public class intro : MonoBehaviour
{
	//objects
	public GameObject maincamera;
	
	//sounds
	public AudioClip click;
	
	//public var
	public static bool start_intro;
	public GameObject intro_canvas;
	public Text text_welcome;
	public Text text_center;
	public Text text_gyro_support;
	public Text text_start;
	public Image img_support;
	public Sprite support_yes,support_no;
	
	// Use this for initialization
	void Start ()
	{
		//sprawdza czy gracz grał już w grę i czy widział już samouczek jak grać
		if(PlayerPrefs.HasKey("intro")){
			start_intro=false;
		}else{
			start_intro=true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Re-applies every frame while active, so the canvas stays up and the game stays paused
		// until the start button clears the flag.
		if(start_intro){
			intro_canvas.SetActive(true); //pokazuje canvas intro
			// Time.timeScale 0 freezes everything driven by deltaTime or physics, but Update still
			// runs.
			Time.timeScale=0;
			text_welcome.text="Welcome to the game Pixel Dinosaur GO!"; //pokazuje tekst powitalny
			text_center.text="Your task is to find all the pixel dinosaurs that escaped from the Jurassic Park and hide in the real world. Use your smartphone's camera and built-in radar. Once you meet the dinosaur, aim for the camera and press Pokeball to catch it. Shh... it seems the radar someone noticed..."; //pokazuje tekst z opisem gry
			text_start.text="Start";
			if(camera_view1.gyro_support){
				img_support.sprite=support_yes;
				text_gyro_support.text="Your device have a gyroscope! Virtual reality enabled";
			}else{
				img_support.sprite=support_no;
				text_gyro_support.text="There is no gyroscope on your device, virtual reality will be simplified";
			}
		}
	
	}
	
	/// <summary>
	/// Order matters: time is resumed and the intro key saved before the flag is cleared, so the
	/// next frame neither shows the intro again nor stays paused.
	/// </summary>
	public void button_start()
	{
		Time.timeScale=1;
		giroscope.timein=9;
		PlayerPrefs.SetFloat("intro",1);
		maincamera.GetComponent<AudioSource>().clip=click;
		maincamera.GetComponent<AudioSource>().Play();
		intro_canvas.SetActive(false); //ukrywa canvas intro
		start_intro=false;
	}

	
}
