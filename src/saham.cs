using UnityEngine;

/// <summary>
/// Works like the Nar spawner, but clones ashaam with the prefab's own rotation, by default every 3
/// seconds, while sliding along x and scheduling its destruction after olzamani seconds.
/// </summary>
public class saham : MonoBehaviour
{
    public GameObject ashaam;
    public GameObject tar;
    public float olzamani;
    public int tekrar=3;
    public float speed = -3f;
	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("tak", 1f, tekrar);
	}
	
    void tak()
    {
        Instantiate(ashaam, transform.position,ashaam.transform.rotation);
    }

	void FixedUpdate ()
    {
        transform.Translate(speed * Time.deltaTime, 0, 0);
        Destroy(gameObject, olzamani);
	}
}
