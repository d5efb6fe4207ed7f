/*
 * Spins this object around z at speed degrees per second until selender reaches x ≤ -0.6.
 */
using UnityEngine;

public class fas : MonoBehaviour
{
    public GameObject player;
    public GameObject selender;
    public int speed;
	void Start ()
    {

        player = GameObject.FindGameObjectWithTag("kus");
    }
	
	void FixedUpdate ()
    {
        if (selender.transform.position.x<=-0.6f)
        {
            // Nothing resets speed, so the spin stays at -800 from then on.
            speed = -800;
        }
        transform.Rotate(0, 0, speed * Time.deltaTime);
	}
}
