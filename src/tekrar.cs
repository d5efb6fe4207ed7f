/*
 * After basla seconds, and then every tkrar seconds, spawns a randomly chosen entry of games at
 * geem's position.
 */
using UnityEngine;

public class tekrar : MonoBehaviour
{
    public GameObject[] games;
    public float tkrar=3,basla=2;
    public Transform geem;
	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("tak",basla,tkrar);
	}

    void Update()
    {
       
    }

    void tak()
    {
        // The int overload of Random.Range excludes its upper bound, so the index stays within 0
        // to Length-1.
        GameObject obj = Instantiate(games[Random.Range(0, games.Length)]);
        obj.transform.position = geem.position;
    }
}
