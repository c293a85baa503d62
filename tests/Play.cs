using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes as example/ lays them out, through its own commands.
/// </summary>
static class Play
{
    // What the game printed: the sounds it played.
    public static readonly StringWriter output = new StringWriter();

    static Play()
    {
        Scenes.Register();
        Console.SetOut(output);
    }

    // Loads the scene and runs the frames that wake and start its scripts.
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
        output.GetStringBuilder().Clear();
    }

    public static void Do(string command)
    {
        Program.Command(command);
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    // Runs frames until done, for at most that many seconds.
    public static bool WaitFor(Func<bool> done, float seconds)
    {
        for (int frame = 0; frame < seconds * 60 && !done(); frame++) Engine.Frame();
        return done();
    }

    public static bool Near(Vector3 a, Vector3 b)
    {
        return Math.Abs(a.x - b.x) + Math.Abs(a.y - b.y) + Math.Abs(a.z - b.z) < 0.02f;
    }
}
