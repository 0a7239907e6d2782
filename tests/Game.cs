using System.Linq;
using UnityEngine;
using Xunit;
using RogueRunner.Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene through the host's own scene code and runs frames, as the host does.
static class Game
{
    public static void Load(string scene)
    {
        Scenes.Register();
        Engine.Reset(scene);
    }

    public static void Wait(int frames)
    {
        for (int n = 0; n < frames; n++) Engine.Frame();
    }

    public static string Scene
    {
        get { return Engine.scenes[Engine.loadedLevel]; }
    }

    public static T Script<T>() where T : Component
    {
        return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    public static bool Shown(string path)
    {
        return Engine.Objects.Any(o => o.activeInHierarchy && Path(o.transform) == path);
    }

    static string Path(Transform t)
    {
        return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
    }
}
