/*
 * Start and Update are empty, so the component adds no behaviour.
 */
using UnityEngine;

public class waveradar : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
		
	}
}
