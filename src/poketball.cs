/*
 * A pickup ball that counts down ten seconds and blinks near the end. It removes itself on expiry
 * or on a click, and a click also adds and saves one ball; both paths set giroscope's spawn flag.
 */
using UnityEngine;

public class poketball : MonoBehaviour
{
	public GameObject ball;
	private GameObject maincamera;
	public AudioClip blink;
	private float lifetime;
	
	// Use this for initialization
	void Start ()
	{
		maincamera=GameObject.Find("Main Camera");
		lifetime=10;
	}
	
	// Update is called once per frame
	void Update ()
	{
		lifetime=lifetime-Time.deltaTime;
		// Later checks override earlier ones, so the ball is hidden from 3 to 2.8, 2 to 1.8, and 1
		// to 0.8 seconds left.
		if(lifetime<=3)	ball.active=false;
		if(lifetime<=2.8f)	ball.active=true;
		if(lifetime<=2)	ball.active=false;
		if(lifetime<=1.8f)	ball.active=true;
		if(lifetime<=1)	ball.active=false;
		if(lifetime<=0.8f)	ball.active=true;
		if(lifetime<=0){
			giroscope.poket_ball_spawn_active=true;
			Destroy(this.gameObject);
		}
	}
	
	void OnMouseDown()
	{
		giroscope.poketball=giroscope.poketball+1;
		PlayerPrefs.SetFloat("poketballs",giroscope.poketball);
		maincamera.GetComponent<AudioSource>().clip=blink;
		maincamera.GetComponent<AudioSource>().Play();
		giroscope.poket_ball_spawn_active=true;
		Destroy(this.gameObject);
	}
}
