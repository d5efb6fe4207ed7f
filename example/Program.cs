// Plays the engine's part: builds scene "1", runs the loop and hands typed lines to the game.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Reassigned on each scene load; every command from Do goes to it, and Print reads its player.
    /// </summary>
    public static GameObject bird;

    public static void Main()
    {
        // Application.Quit ends the loop below through this flag, and the flag is checked before
        // each read, so no line after a quit is read.
        bool quit = false;
        Application.quitting = () => quit = true;
        // LoadScene calls this builder, so it has to be set first.
        SceneManager.builder = Build;
        SceneManager.LoadScene("1");
        Print();
        for (string line; !quit && (line = Console.ReadLine()) != null; Print()) Do(line);
    }

    public static void Do(string line)
    {
        // The first word picks the action: enter T sends the collider of a new object tagged T,
        // never made live, as OnTriggerEnter2D; hit becomes OnCollisionEnter2D; any other word is
        // sent as a message of that name with a Collision2D.
        string[] w = line.Split(' ');
        if (w[0] == "step")
            for (int n = int.Parse(w[1]); n > 0; n--) Engine.Step();
        else if (w[0] == "enter")
            bird.SendMessage("OnTriggerEnter2D", new GameObject(w[1], new Collider2D()) { tag = w[1] }.GetComponent<Collider2D>());
        else
            bird.SendMessage(w[0] == "hit" ? "OnCollisionEnter2D" : w[0], new Collision2D());
    }

    static void Build(string scene)
    {
        // The Rigidbody2D comes after the player, so in each step it falls after the player's
        // FixedUpdate has run.
        bird = Make("kus", new Animator(), new player
        {
            zib = 300,
            sco = new Text(),
            score = new Text(),
            but = new GameObject("but"),
            BUTT = new GameObject("BUTT") { activeSelf = false },
            aud = Sound("aud"),
            audioo = Sound("audioo"),
            scor = Sound("scor"),
        }, new Rigidbody2D());
        bird.tag = "kus";
        Make("admob", new admob());
        // Not made live, like the entries of games below; only copies made by Instantiate run.
        var ashaam = new GameObject("ashaam", new sahamMove { speed = -2, sped = -1, olzamani = 4 });
        ashaam.transform.rotation = Quaternion.Euler(0, 0, 30);
        Make("tekrar", new tekrar
        {
            geem = Make("geem", new opjetMove()).transform,
            games = new[]
            {
                new GameObject("obstacle", new movSelender { olzamani = 6 }),
                new GameObject("Nar", new Nar { olzamani = 6, nar = new GameObject("nar", new narmove { speedY = 1, olzamani = 4 }) }),
                new GameObject("Nar2", new Nar { olzamani = 6, nar = new GameObject("nar2", new narmove2 { speed = -1, olzamani = 4 }) }),
                new GameObject("saham", new saham { olzamani = 6, ashaam = ashaam }),
            },
        });
        var blade = new fas { speed = 90 };
        Make("fas", blade);
        // Assigned after Make but before any Start, since LoadScene sends Start only after Build
        // returns.
        blade.selender = Make("selender", new movSelender { speed = -1, olzamani = 100 });
        Make("transelender", new transelender { tar = blade.transform });
    }

    /// <summary>
    /// Each sound gets its own object, which is never made live.
    /// </summary>
    static AudioSource Sound(string name) => new GameObject(name, new AudioSource()).GetComponent<AudioSource>();

    // Prefabs are not live; only their copies are.
    static GameObject Make(string name, params Component[] parts)
    {
        var g = new GameObject(name, parts);
        // live keeps the order of the Make calls; geem, made inside the tekrar initializer, comes
        // before tekrar.
        Engine.live.Add(g);
        return g;
    }

    static void Print()
    {
        var p = bird.GetComponent<player>();
        Console.WriteLine($"time {Time.time:0.00} scale {Time.timeScale} inme {p.inme:0.00} sco '{p.sco.text}' score '{p.score.text}' but {p.but.activeSelf} BUTT {p.BUTT.activeSelf} bomba {p.GetComponent<Animator>().GetBool("bomba")}");
        foreach (var g in Engine.live) Console.WriteLine($"  {g.name} ({g.transform.position.x:0.00}, {g.transform.position.y:0.00}) z {g.transform.rotation.eulerAngles.z:0}");
    }
}
