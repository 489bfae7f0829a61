/*
 * Turns its object around local Y while keeping a fixed 90-degree X tilt.
 */
using UnityEngine;

public class radar_rotate : MonoBehaviour
{
	public float speedy;
	
	private float rotatey;
	
	void FixedUpdate ()
	{
		rotatey=rotatey+speedy*Time.deltaTime;
		transform.localRotation=Quaternion.Euler(90,rotatey,0);
	}
}
