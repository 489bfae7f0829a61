/*
 * Sits on the main camera beside giroscope. Start records whether the phone has a gyroscope in
 * gyro_support and turns the gyroscope on; each frame, with one, the camera takes the phone's
 * attitude, turned from the gyroscope's right-handed frame into the engine's, so giroscope reads
 * where the player points.
 */
using UnityEngine;

public class camera_view1 : MonoBehaviour {

	public static bool gyro_support;

	void Start () {
		gyro_support = SystemInfo.supportsGyroscope;
		Input.gyro.enabled = gyro_support;
	}

	void Update () {
		// The phone lying face up looks down: 90 about x. The z and w signs flip the handedness.
		if (gyro_support)
		{
			Quaternion attitude = Input.gyro.attitude;
			transform.localRotation = Quaternion.Euler(90, 0, 0) * new Quaternion(attitude.x, attitude.y, -attitude.z, -attitude.w);
		}
	}
}
