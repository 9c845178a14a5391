// Plays the Unity engine's part: builds the scene, calls Start, then runs a frame for each input line.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Scene scene = new Scene();
// Each input line is one frame; the loop ends when ReadLine returns null at the end of input, and
// every frame prints one status line.
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine(scene.Frame(line));
}

public class Scene
{
    /// <summary>
    /// The four bodies sit on the x-z plane: the victim at the origin, the killer 5 along x, the
    /// key 3 along z and the door 3 back along x. Place gives each a tag and a Collider.
    /// </summary>
    public readonly GameObject Vic = Place("Victim", 0, 0), Kil = Place("Killer", 5, 0), Key = Place("Key", 0, 3), Door = Place("Door", -3, 0);
    public readonly Text Countdown = Label(), VicWin = Label(), KilWin = Label();
    public readonly Controller Controller;
    readonly List<MonoBehaviour> behaviours = new();
    /// <summary>
    /// Ordered pairs that are within one unit, so an enter message goes out only on the frame a
    /// pair first comes close, not on every frame it stays close.
    /// </summary>
    readonly HashSet<(GameObject, GameObject)> touching = new();

    public Scene()
    {
        Time.deltaTime = 0.1f;
        Add<KeyS>(Key);
        VictimS victim = Add<VictimS>(Vic);
        victim.SpeedVic = 5;
        victim.VicWin = VicWin;
        KillerS killer = Add<KillerS>(Kil);
        killer.SpeedKil = 5;
        killer.KilWin = KilWin;
        // Send skips disabled behaviours, so the killer gets no Start and no frame messages until
        // it is enabled.
        killer.enabled = VicWin.enabled = KilWin.enabled = false;
        Controller = Add<Controller>(new GameObject());
        Controller.Vic = Vic;
        Controller.Kil = Kil;
        Controller.VicCamera = new GameObject().AddComponent<Camera>();
        Controller.KilCamera = new GameObject().AddComponent<Camera>();
        Controller.KilCamera.enabled = false;
        Controller.StartTime = 1;
        Controller.VicActive = true;
        // Countdown is not public on Controller, so it is set by name through reflection.
        typeof(Controller).GetField("Countdown", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Controller, Countdown);
        // Start is sent once, after every reference is wired, and only to enabled behaviours on
        // active objects.
        Send("Start");
    }

    public string Frame(string keys)
    {
        // Held keys are replaced on each frame, so a key counts only on the line that names it.
        Input.held.Clear();
        foreach (string name in keys.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Names must match KeyCode members exactly, since Enum.Parse is case-sensitive here;
            // any other word throws.
            Input.held.Add(Enum.Parse<KeyCode>(name));
        }
        Send("FixedUpdate");
        GameObject[] bodies = { Vic, Kil, Key, Door };
        foreach (GameObject body in bodies)
        {
            foreach (GameObject other in bodies)
            {
                // A pair leaves the set when the two are apart or either is inactive, so
                // approaching again sends a fresh enter. Both orders are checked, so each side
                // gets its own message.
                if (body == other || !body.activeSelf || !other.activeSelf || Vector3.Distance(body.transform.position, other.transform.position) > 1)
                {
                    touching.Remove((body, other));
                }
                else if (touching.Add((body, other)))
                {
                    // The key and the door are triggers; the players collide.
                    bool trigger = body == Key || body == Door || other == Key || other == Door;
                    // Contact messages go to every behaviour on the body, even disabled ones.
                    Send(trigger ? "OnTriggerEnter" : "OnCollisionEnter", body, trigger ? other.GetComponent<Collider>() : new Collision { gameObject = other });
                }
            }
        }
        Send("Update");
        return $"{(Controller.VicCamera.enabled ? "Victim" : "Killer")} camera | {Countdown.text} | victim {Vic.transform.position} | killer {Kil.transform.position}"
            + $" | HasKey {Vic.GetComponent<VictimS>().HasKey} | {(VicWin.enabled ? "VicWin" : KilWin.enabled ? "KilWin" : "no win")}";
    }

    // To every enabled behaviour on an active object; a contact message to all of the body's.
    void Send(string method, GameObject body = null, object argument = null)
    {
        foreach (MonoBehaviour behaviour in behaviours)
        {
            if (body == null ? behaviour.enabled && behaviour.gameObject.activeSelf : behaviour.gameObject == body)
            {
                // Only private instance methods are found. A behaviour without the method gets a
                // null lookup and is skipped. An argument is passed as a single parameter.
                behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, argument == null ? null : new[] { argument });
            }
        }
    }

    T Add<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        T behaviour = owner.AddComponent<T>();
        // Only behaviours added here receive messages; the cameras and labels are never called.
        behaviours.Add(behaviour);
        return behaviour;
    }

    static GameObject Place(string tag, float x, float z)
    {
        GameObject body = new GameObject { tag = tag };
        body.transform.position = new Vector3(x, 0, z);
        body.AddComponent<Collider>();
        return body;
    }

    static Text Label() => new GameObject().AddComponent<Text>();
}
