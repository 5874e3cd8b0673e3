// A plain stand-in for the Unity engine: the loaded scene and its frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<GameObject> objects = new();
    public static Dictionary<string, Action> scenes = new();
    static string next;

    public static void LoadScene(string sceneName) => next = sceneName;

    // A frame: Start once on new objects, then Update; a scene asked for loads after it.
    public static void Step(float seconds)
    {
        Time.time += seconds;
        List<GameObject> live = objects.ToList();
        foreach (GameObject obj in live.Where(o => !o.started))
        {
            obj.started = true;
            obj.SendMessage("Start");
        }
        live.ForEach(o => o.SendMessage("Update"));
        if (next != null)
        {
            objects.Clear();
            scenes[next]();
            next = null;
        }
    }
}
