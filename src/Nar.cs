/*
 * Moves this spawner along its local x axis at speed units per second and clones nar at its own
 * position and rotation every tekrar seconds.
 */
using UnityEngine;

public class Nar : MonoBehaviour
{
    public GameObject nar;
    public float olzamani;
    public int tekrar=1;
    public float speed=-3f;
	// Use this for initialization
	void Start ()
    {
        // The first clone comes one second after start; the int tekrar is passed as the repeat
        // interval in seconds.
        InvokeRepeating("tak",1f,tekrar);
	}

    void tak()
    {
        Instantiate(nar, transform.position, transform.rotation);
    }

	void FixedUpdate ()
    {
        transform.Translate(speed*Time.deltaTime, 0, 0);
        // Runs on every physics step, so the object's destruction is scheduled again each time,
        // olzamani seconds ahead.
        Destroy(gameObject, olzamani);
    }
}
