/*
 * Drifts the object at a fixed 2 units per second on x and speed on y, and schedules its
 * destruction after olzamani seconds.
 */
using UnityEngine;

public class narmove2 : MonoBehaviour
{
    public float speed,olzamani;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        transform.Translate(2 * Time.deltaTime, speed*Time.deltaTime, 0);
        Destroy(gameObject, olzamani);
	}
}
