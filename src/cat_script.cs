/*
 * Once the shared static mydeath is set, spawns the explosion at a fixed point turned to this
 * object's pitch and yaw, then destroys itself; Start clears the flag.
 */
using UnityEngine;

public class cat_script : MonoBehaviour {

	public GameObject cat;
	public GameObject explosion;
	public static bool mydeath;

	void Start () {
		mydeath = false;
	}

	void Update () {
		var angles = gameObject.transform.rotation.eulerAngles;

		if (mydeath)
		{
			Instantiate(explosion, new Vector3(0, 1, -10), Quaternion.Euler(angles.x, angles.y, 0));
			Destroy(gameObject);
		}
	}
}
