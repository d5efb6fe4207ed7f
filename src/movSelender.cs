/*
 * Slides the object along local x at speed units per second, default -3, and schedules its
 * destruction after olzamani seconds.
 */
using UnityEngine;

public class movSelender : MonoBehaviour
{
    public float olzamani;
    public float speed = -3;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	void FixedUpdate ()
    {
        transform.Translate(speed*Time.deltaTime, 0, 0);
            Destroy(gameObject, olzamani);
       
	}
}
