// Stand-in for the Unity engine: scene loads, the log, on-screen labels and the phone's vibration.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// The build index of the scene loaded.
        /// </summary>
        public static int loadedLevel { get { return Array.IndexOf(Engine.BuildList, Engine.SceneName); } }

        /// <summary>
        /// Replaces the scene at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }

        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < Engine.BuildList.Length) Engine.RequestLoad(Engine.BuildList[index]);
            else Debug.Log("Scene with build index " + index + " couldn't be loaded");
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class GUI
    {
        /// <summary>
        /// The labels drawn in the last frame, for the host.
        /// </summary>
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text) { labels.Add(text); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Console.WriteLine("Handheld.Vibrate"); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
    }
}
