/*
 * Drives the flapping player: a tap sets a pending jump that FixedUpdate turns into a hop. Passing
 * score triggers counts points, and any collision ends the round. The game starts frozen at time
 * scale 0. basla unfreezes it, dur freezes it again after a crash, and tekrar reloads the scene.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class player : MonoBehaviour
{
    Rigidbody2D rd;
    Quaternion down, forw;
    int jump;
    Animator amn;
    public float doner = 2;
	public float zib =1;
	public float inme;
    public Text sco;
    public Text score;
    public int sc;
    public GameObject img;
    public GameObject BUTT;
    public GameObject but;
    public AudioSource aud;
    public AudioSource audioo;
    public AudioSource scor;
    public GameObject dev;
    void Start ()
    {
        // Freezes time so FixedUpdate and physics do nothing until basla sets the scale back to 1.
        Time.timeScale = 0;

        rd = GetComponent<Rigidbody2D>();
        down = Quaternion.Euler(0,0,-90);
        forw = Quaternion.Euler(0, 0, 40);
        amn = GetComponent<Animator>();
       
        
        Advertisement.Initialize("YOUR_GAME_ID");
    }
    void FixedUpdate ()
    {
        // Keeps the current vertical velocity in a public field each step.
        inme = rd.velocity.y;

        // A tap sets jump, and the hop happens on a later physics step.
        if (jump >= 1)
        {
           
           
                // Above y 3.5 the pending jump is not used up; it waits until the player drops
                // below that height.
                if (transform.position.y < 3.5f)
                {
                    jump = 0;
                    audioo.Play();
                    // Clearing velocity first gives every hop the same height whatever the fall
                    // speed.
                    rd.velocity = Vector2.zero;
                    transform.rotation = forw;
                    rd.AddForce(Vector2.up * zib, ForceMode2D.Force);
                }
            
        }
        
        // Eases the tilt from the 40° hop pose toward -90° by doner·deltaTime of the remaining
        // angle per step, e.g. 2·0.02 = 4% with a 0.02 s step.
        transform.rotation = Quaternion.Lerp(transform.rotation, down, doner * Time.deltaTime);
    }

    /// <summary>
    /// Any collision ends the round: sound, a video ad, the crash animation, the final score and
    /// the restart button.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D col)
    {
        aud.Play();
        Advertisement.Show("video");
        amn.SetBool("bomba", true);
        score.text = "SCORE : " + sc;
        BUTT.SetActive(true);
        // Invoke runs on scaled time, so the crash plays for 0.3 s before dur stops time.
        Invoke("dur", 0.3f);
    }
    void dur()
    {
        Time.timeScale = 0;
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag== "score")
        {
            scor.Play();
            sc++;
            sco.text =  "" + sc;   
        }
    }
    
    public void tekrar()
    {
      
            // Reloading the scene runs Start again, so the game is frozen until basla is called.
            SceneManager.LoadScene("1");
        
    }
    public void basla()
    {
        Time.timeScale = 1;
        but.SetActive(false);
    }
    public void ziblama()
    {
        jump = 1;
    }
    public void exıt()
    {
        Application.Quit();
    }
}
