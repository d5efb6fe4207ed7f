/*
 * Copies tar's rotation onto this object every physics step, so it turns with tar.
 */
using UnityEngine;

public class transelender : MonoBehaviour
{
    public Transform tar;
	// Use this for initialization
	void Start ()
    {
		
	}

    void FixedUpdate ()
    {
        transform.rotation = tar.rotation;
    }
}
