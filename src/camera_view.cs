/*
 * Streams the default webcam onto this object's material and, each frame, sets its scale, with a
 * smaller z scale when giroscope.ratio_phone is set. The stream stops when the object goes.
 */
using UnityEngine;
using UnityEngine.UI;

public class camera_view : MonoBehaviour {

	WebCamTexture backCam;

	void Start () {
		backCam = new WebCamTexture();
		Renderer rend = GetComponent<Renderer>();
		rend.material.mainTexture = backCam;
		backCam.Play();
	}

	void Update () {
		if (giroscope.ratio_phone)
		transform.localScale = new Vector3(1.1f, 0.68f, 0.61f);
		else transform.localScale = new Vector3(1.1f, 0.68f, 0.85f);
	}

	void OnDestroy () {
		backCam.Stop();
	}
}
