// Plays a scene of the example through the engine stand-in, as a player would, for the tests.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static StringWriter Output;

    public static void Start(string scene, params string[] commands)
    {
        // The reset comes first and Output is swapped in before the scene starts, so logs written
        // while the scene loads land in this test's Output.
        Engine.Reset();
        Output = new StringWriter();
        System.Console.SetOut(Output);
        Player.Start(scene);
        Play(commands);
    }

    public static void Play(params string[] commands)
    {
        foreach (string command in commands) Player.Run(command);
    }

    public static GameObject Find(string name)
    {
        // Active objects sort first because false orders before true, so a live object wins over
        // an inactive one of the same name; First throws if no object has the name.
        return Engine.SceneObjects().Where(go => go.name == name).OrderBy(go => !go.activeInHierarchy).First();
    }

    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

    public static float X(string name) { return Find(name).transform.position.x; }
}
