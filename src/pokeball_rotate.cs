/*
 * Spins its object steadily around the Y and Z axes, adding speed times frame time to stored
 * angles.
 */
using UnityEngine;

public class pokeball_rotate : MonoBehaviour
{
	public float speedy;
	public float speedz;
	
	private float rotatey;
	private float rotatez;
	
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		rotatey=rotatey+speedy*Time.deltaTime;
		rotatez=rotatez+speedz*Time.deltaTime;
		// Rotation is rebuilt whole each frame, so X stays zero.
		transform.rotation=Quaternion.Euler(0,rotatey,rotatez);
	}
}
