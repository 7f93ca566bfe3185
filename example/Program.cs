// The start: does the engine's part for the scripts in src/ on the stand-in engine in stubs/. It builds
// the scene, then runs one frame for each line of standard input and prints the state after it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Scene
{
    public readonly GameObject menu, exit, options, reciprocate, droplet, music;

    public bool quit;

    private readonly List<GameObject> objects = new List<GameObject>();

    private readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public Scene()
    {
        Time.time = 0;
        Physics.colliders.Clear();
        Application.quitting += () => quit = true;
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();

        // The menu and its items start out of view, as their inTheWay flags say.
        menu = Add("Menu", new Vector3(0, 0, -100));
        menu.AddComponent<MoveMenuInAndOut>();
        exit = Add("Exit", new Vector3(0, 0, -100));
        exit.AddComponent<MoveExitWithMenu>();
        exit.AddComponent<MenuExitSelected>();
        exit.AddComponent<BoxCollider>().size = new Vector3(8, 4, 1);
        options = Add("Options", new Vector3(0, 0, -100));
        options.AddComponent<MoveOptionsWithMenu>();
        options.AddComponent<MenuOptionsSelected>();
        reciprocate = Add("Reciprocate", new Vector3(0, 0, -100));
        reciprocate.AddComponent<MoveReciprocateWithMenu>();
        reciprocate.AddComponent<MenuReciprocateSelected>();

        droplet = Add("Droplet", new Vector3(0, 0, 100));
        droplet.AddComponent<DropletCycle>();
        droplet.AddComponent<AnimatedTextureUV>();
        droplet.AddComponent<Renderer>();
        droplet.AddComponent<BoxCollider>().size = new Vector3(10, 10, 1);

        music = Add("Background Music", new Vector3(0, 0, 0));
        music.AddComponent<AudioSource>().volume = 0.5F;
        music.AddComponent<BackgroundSoundDefault>();
    }

    private GameObject Add(string name, Vector3 position)
    {
        GameObject added = new GameObject(name);
        added.transform.position = position;
        objects.Add(added);
        return added;
    }

    /// <summary>
    /// Runs one frame with the input that the line gives: nothing, `key NAME`, `click X Y` or
    /// `wait S`. A line it cannot read runs no frame and answers false.
    /// </summary>
    public bool Frame(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        KeyCode key;
        float x, y, seconds;
        Input.keysDown.Clear();
        Input.mouseButtonsDown.Clear();
        if (words.Length == 0)
        {
        }
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key) && Enum.IsDefined(key))
            Input.keysDown.Add(key);
        else if (words[0] == "click" && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouseButtonsDown.Add(0);
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out seconds))
            Time.time += seconds;
        else
            return false;

        // Each behaviour's Start runs once, before its first Update; both are called by name.
        foreach (GameObject each in objects)
            foreach (MonoBehaviour behaviour in each.GetComponents<MonoBehaviour>())
                if (started.Add(behaviour))
                    behaviour.GetType().GetMethod("Start").Invoke(behaviour, null);
        foreach (GameObject each in objects)
            foreach (MonoBehaviour behaviour in each.GetComponents<MonoBehaviour>())
                behaviour.GetType().GetMethod("Update").Invoke(behaviour, null);
        return true;
    }

    public string State()
    {
        Material material = droplet.GetComponent<Renderer>().material;
        AudioSource source = music.GetComponent<AudioSource>();
        return $"menu {menu.transform.position} exit {exit.transform.position} options {options.transform.position}" +
            $" reciprocate {reciprocate.transform.position} droplet {droplet.transform.position}" +
            $" offset {material.GetTextureOffset("_MainTex")} scale {material.GetTextureScale("_MainTex")}" +
            $" music playing {source.isPlaying} loop {source.loop} volume {source.volume}";
    }
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        string line;
        while (!scene.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(scene.Frame(line) ? scene.State() : "cannot read: " + line);
        if (scene.quit)
            Console.WriteLine("quit");
    }
}
