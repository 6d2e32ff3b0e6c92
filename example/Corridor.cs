// The start: plays Unity's part, laying out the scene, running frames and firing triggers.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Corridor
{
    /// <summary>
    /// Each field builds its own GameObject with one component; floor and exit are bare colliders
    /// whose tags identify them to the player's trigger handler.
    /// </summary>
    public Player player = new GameObject().AddComponent<Player>();
    public Anomaly anomaly = new GameObject().AddComponent<Anomaly>();
    Collider2D floor = new GameObject().AddComponent<Collider2D>();
    Collider2D exit = new GameObject().AddComponent<Collider2D>();

    /// <summary>
    /// Places the player at x -5 with speed 1, ten sign objects and the tagged exit, then sends
    /// Awake to the anomaly before the player, because the stub's AddComponent sends no messages.
    /// </summary>
    public Corridor()
    {
        player.gameObject.AddComponent<Animator>();
        player.gameObject.AddComponent<SpriteRenderer>();
        player.transform.position = new Vector3(-5, -2, 0);
        player.moveSpeed = 1;
        player.Number = new GameObject[10];
        for (int i = 0; i < player.Number.Length; i++)
        {
            player.Number[i] = new GameObject();
        }
        player.Exit = exit.gameObject;
        player.Exit.tag = "Exit";
        floor.gameObject.tag = "Floor";
        anomaly.obj1 = new GameObject();
        anomaly.obj2 = new GameObject();
        Send(anomaly, "Awake");
        Send(player, "Awake");
    }

    public void Frame(KeyCode key)
    {
        // Triggers run before Update and use the position the previous frame left.
        if (player.transform.position.x > 40 || player.transform.position.x < -5)
        {
            Send(player, "OnTriggerEnter2D", floor);
        }
        // This check runs after the floor trigger, so it reads whatever position that trigger set.
        if (player.transform.position.x < -5 && player.Exit.activeSelf)
        {
            Send(player, "OnTriggerEnter2D", exit);
        }
        Input.key = key;
        Send(player, "Update");
        Send(anomaly, "Update");
    }

    public override string ToString()
    {
        // sign is the index of the first active Number object, or -1 if none is active.
        return "x " + player.transform.position.x + ", sign " + Array.FindIndex(player.Number, n => n.activeSelf) + ", odd room "
            + anomaly.obj2.activeSelf + ", exit " + player.Exit.activeSelf + ", scene " + SceneManager.loadedScene;
    }

    static void Send(MonoBehaviour script, string message, params object[] args)
    {
        // Only non-public instance methods are found; for any other name GetMethod gives null and
        // the call throws NullReferenceException.
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);
    }

    static void Main()
    {
        Corridor corridor = new Corridor();
        string line;
        while (SceneManager.loadedScene == "" && (line = Console.ReadLine()) != null)
        {
            // Each line is a key and a frame count, so "d 5" holds D for five frames and any other
            // first word holds no key; once a scene loads, the frames stop, even partway through a
            // line.
            string[] words = line.Split(' ');
            KeyCode key = words[0] == "a" ? KeyCode.A : words[0] == "d" ? KeyCode.D : KeyCode.None;
            for (int i = 0; i < int.Parse(words[1]) && SceneManager.loadedScene == ""; i++)
            {
                corridor.Frame(key);
            }
            Console.WriteLine(corridor);
        }
    }
}
