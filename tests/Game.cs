using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using RogueRunner.Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene through the host's own scene code and plays it with the host's typed commands.
static class Game
{
    public static void Load(string scene)
    {
        Scenes.Register();
        Engine.Reset(scene);
    }

    // A stage with no random items: a test drops the ones it needs.
    public static void Stage(string scene)
    {
        Load(scene);
        // Disabled before any frame runs, so no item spawns.
        Script<item_spawn>().enabled = false;
        Play("wait 1");
    }

    public static string Text(string tag)
    {
        return GameObject.FindWithTag(tag).GetComponent<UnityEngine.UI.Text>().text;
    }

    // Runs typed commands and returns what they printed.
    public static string Play(params string[] commands)
    {
        // Console.Out is process-wide, which is why tests run one at a time. The finally block
        // restores it even if a command throws.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string command in commands) Program.Run(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static string Scene
    {
        get { return Engine.scenes[Engine.loadedLevel]; }
    }

    public static T Script<T>() where T : Component
    {
        // Returns the first match in Engine.Objects order and throws if no object has T.
        return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    public static bool Shown(string path)
    {
        // Uses activeInHierarchy, so a hidden parent hides the path too.
        return Engine.Objects.Any(o => o.activeInHierarchy && Program.Path(o.transform) == path);
    }
}
