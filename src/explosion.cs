/*
 * Holds its rotation at zero every frame and destroys itself one second after spawning.
 */
using UnityEngine;

public class explosion : MonoBehaviour {

	void Start () {
		Invoke ("Destroystart", 1f);
	}

	void Update () {
		gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
	}

	void Destroystart()
	{
		Destroy (gameObject);
	}
}
