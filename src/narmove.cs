/*
 * Drifts the object diagonally, speedX (default -2) and speedY units per second, and schedules its
 * destruction after olzamani seconds.
 */
using UnityEngine;

public class narmove : MonoBehaviour
{
    public float speedY,olzamani;
    public float speedX = -2;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        transform.Translate(speedX*Time.deltaTime, speedY*Time.deltaTime,0);
        Destroy(gameObject, olzamani);
    }
}
