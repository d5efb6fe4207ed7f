/*
 * Drifts the object by speed on x and sped on y in units per second, and schedules its destruction
 * after olzamani seconds.
 */
using UnityEngine;

public class sahamMove : MonoBehaviour
{
    public float speed, sped;
    public float olzamani;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        transform.Translate(speed*Time.deltaTime,sped*Time.deltaTime,0);
        Destroy(gameObject,olzamani);
	}
}
