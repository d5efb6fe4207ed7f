/*
 * Each physics step, moves the object to x = yerX at a new random height between alt and ust.
 */
using UnityEngine;

public class opjetMove : MonoBehaviour
{
    public float alt = -0.5f, ust = 3f;
    public float yerX = 10;
	// Use this for initialization
	void Start ()
    {
	}
	
	void FixedUpdate ()
    {
        transform.position = new Vector3(yerX, Random.Range(alt, ust), 0);
	}
}
