// The start: plays the Unity player's part, building the levels and running frames as typed commands say.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The ball prefab's Rigidbody. It is built before level 0 loads, so the scene clear in
    /// LoadLevelAsync takes it out of the scene, while SparaPalla can still clone it through this
    /// reference.
    /// </summary>
    private static Rigidbody palla;

    /// <summary>
    /// The transform of the "Palle" object. Shot balls are its children, and Command takes the last
    /// child as the ball in play.
    /// </summary>
    private static Transform palle;

    /// <summary>
    /// Everything Make created, in creation order, which is the order "look" prints. Level1 clears
    /// it first, so a reload leaves no stale objects.
    /// </summary>
    private static List<GameObject> objects = new List<GameObject>();

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    // Level 0 holds Splash, which loads level 1.
    public static void Start()
    {
        // Game time restarts at zero so that waits and countdowns run the same on every Start,
        // including each test's.
        Time.time = 0;
        Application.levels = new Action[] { () => new GameObject("Splash").AddComponent<Splash>(), Level1 };
        // The prefab is built before any level loads because LoadLevelAsync clears the scene, and
        // a prefab must be kept out of it.
        palla = Palla();
        Application.LoadLevelAsync(0);
        // Level 1 is in place once these two frames have run, as the first test checks.
        Application.Frame();
        Application.Frame();
    }

    // The ball, a prefab: an asset, which loading a level takes out of the scene.
    private static Rigidbody Palla()
    {
        var g = new GameObject("Palla");
        g.AddComponent<Collider>();
        g.AddComponent<AudioSource>();
        var suoni = g.AddComponent<Suoni>();
        suoni.audioterreno = new AudioClip { name = "terreno" };
        suoni.audiocontatore = new AudioClip { name = "contatore" };
        suoni.audiocanestro = new AudioClip { name = "canestro" };
        suoni.audiorete = new AudioClip { name = "rete" };
        // The Rigidbody is returned because Instantiate gives back the clone's component of the
        // same type as the one passed, so the caller receives the copied Rigidbody.
        return g.AddComponent<Rigidbody>();
    }

    private static void Level1()
    {
        objects.Clear();
        // Texture i is named by its digit, so a digit display can be read back as text: the
        // texture at index 7 is named "7".
        var numeri = Enumerable.Range(0, 10).Select(i => new Texture { name = i.ToString() }).ToArray();
        var camera = Make("Camera", 0, 0, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<Restart>();
        // A marker counts as tracked while its renderer is enabled. "track" and "lose" flip that
        // flag, and both markers start lost.
        var marker = Make("Marker", 400, 300, 300);
        marker.tag = "riferimento";
        marker.AddComponent<Renderer>().enabled = false;
        var marker2 = Make("Marker 2", 200, 300, 300);
        marker2.AddComponent<Renderer>().enabled = false;
        var canestro = Shown("Canestro");
        canestro.AddComponent<Collider>();
        canestro.AddComponent<Basket>().riferimento = new[] { marker, marker2 };
        // The name holds a space, which "hit Attack rete 2" still finds because only the last word
        // is dropped as the speed.
        Make("Attack rete", 0, 0, 300).AddComponent<Collider>();
        var pavimento = Make("Pavimento", 0, 0, 400);
        pavimento.tag = "pavimento";
        pavimento.AddComponent<Collider>();
        var contatore = Make("Contatore", 0, 0, 300);
        contatore.AddComponent<Collider>();
        var punteggio = contatore.AddComponent<ContaCanestri>();
        punteggio.numeri = numeri;
        punteggio.p1 = Shown("p1");
        punteggio.p2 = Shown("p2");
        punteggio.p3 = Shown("p3");
        var parente = Make("Palle", 0, 0, 0);
        palle = parente.transform;
        var spara = parente.AddComponent<SparaPalla>();
        spara.palla = palla;
        spara.riferimento = camera.transform;
        spara.parente = palle;
        spara.forza = 300;
        spara.pulsante = Make("Spara", 700, 100, 50);
        // The button's box spans x 650 to 750, y 70 to 130 and z 49.5 to 50.5, so "tap Spara" at
        // its centre (700, 100) meets it on the camera's ray along +z.
        spara.pulsante.transform.localScale = new Vector3(100, 60, 1);
        spara.pulsante.AddComponent<Collider>();
        Shown("Play").AddComponent<Play>().riferimento = marker;
        // Only the textures for 0 to 3 go to Ready.
        Shown("Ready").AddComponent<Ready>().immagine = numeri.Take(4).ToArray();
        Shown("GameOver").AddComponent<GameOver>();
        var timer = Make("Timer", 0, 0, 0).AddComponent<Timer>();
        timer.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "tick" };
        timer.numeri = numeri;
        timer.t1 = Shown("t1");
        timer.t2 = Shown("t2");
        timer.dec = 2;
        Make("Fischio", 0, 0, 0).AddComponent<AudioSource>().clip = new AudioClip { name = "fischio" };
        var pannello = Make("HelpPannello", 200, 450, 60);
        // The panel covers x 100 to 300 and y 400 to 500 at z 60.
        pannello.transform.localScale = new Vector3(200, 100, 1);
        pannello.AddComponent<HelpPannello>();
        pannello.AddComponent<Animation>();
        pannello.AddComponent<Collider>();
        Shown("HelpBase").AddComponent<HelpBase>().HelpPannello = pannello;
        var close = Make("HelpClose", 290, 490, 50);
        // The close button covers x 280 to 300 and y 480 to 500 at z 50. Inside the panel's corner
        // it lies nearer the camera, so the raycast's nearest hit there is the close button.
        close.transform.localScale = new Vector3(20, 20, 1);
        close.AddComponent<HelpClose>();
        close.AddComponent<Collider>();
        Shown("Bloccarotazione").AddComponent<Bloccarotazione>();
    }

    /// <summary>
    /// An object without a set scale keeps a 1 by 1 by 1 collider box around its position.
    /// </summary>
    private static GameObject Make(string name, float x, float y, float z)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        objects.Add(g);
        return g;
    }

    private static GameObject Shown(string name)
    {
        // Shown objects sit at z 100 with an enabled renderer, so "look" lists them until a
        // behaviour hides them.
        var g = Make(name, 0, 0, 100);
        g.AddComponent<Renderer>();
        return g;
    }

    public static void Command(string line)
    {
        var words = line.Split(' ');
        var verb = words[0];
        // Only "hit" drops its last word, which is the speed. "hit Attack rete 2" looks up "Attack
        // rete", while "track Marker 2" looks up "Marker 2".
        var name = string.Join(" ", words.Skip(1).SkipLast(verb == "hit" ? 1 : 0));
        var target = GameObject.Find(name);
        // The newest ball is the last child, or null before any shot.
        var ball = palle.Cast<Transform>().LastOrDefault();
        if (verb == "look")
        {
            // Lists only objects whose renderer exists and is enabled. The button labels come from
            // the last frame's OnGUI.
            foreach (var g in objects.Where(g => g.GetComponent<Renderer>()?.enabled == true))
            {
                var m = g.GetComponent<Renderer>().material;
                Console.WriteLine($"{g.name} at {g.transform.position} turned {g.transform.rotation} shows {m.mainTexture?.name} in {m.color}");
            }

            foreach (var label in GUI.labels)
            {
                Console.WriteLine("Button " + label);
            }
        }
        else if (verb == "wait")
        {
            // A frame is 1/64 s, so "wait 1" runs 64 frames and "wait 0.1" runs 7 (6/64 is below
            // 0.1, 7/64 is not). A non-numeric time throws.
            for (float t = 0; t < float.Parse(name); t += Time.deltaTime) Application.Frame();
        }
        else if (verb == "tap" && words.Length == 3 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
        {
            Tap(new Vector3(x, y, 0));
        }
        else if (!new[] { "track", "lose", "tap", "hit", "enter" }.Contains(verb))
        {
            Console.WriteLine("Unknown command: " + line);
        }
        else if (target == null)
        {
            Console.WriteLine("No object named " + name);
        }
        else if (verb == "tap")
        {
            Tap(target.transform.position);
        }
        else if (verb != "track" && verb != "lose" && ball == null)
        {
            Console.WriteLine("No ball in play");
        }
        else
        {
            // The last word becomes the z of the relative velocity.
            if (verb == "hit") ball.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = target.GetComponent<Collider>(), relativeVelocity = new Vector3(0, 0, float.Parse(words[^1])) });
            if (verb == "enter")
            {
                // Both sides are notified, the ball with the target's collider and the target with
                // the ball's.
                ball.gameObject.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
                target.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
            }

            // Objects without a Renderer, such as Camera, are skipped silently, but a frame still
            // runs.
            if (verb == "track" || verb == "lose") target.GetComponent<Renderer>()?.enabled = verb == "track";
            Application.Frame();
        }
    }

    private static void Tap(Vector3 point)
    {
        // The first frame registers a press and the second a release. GUI.Button reports a click
        // only on release, so both frames are needed.
        Input.mousePosition = point;
        Input.pressed = true;
        Application.Frame();
        Input.pressed = false;
        Application.Frame();
    }
}
