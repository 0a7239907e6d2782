// The start: does the engine player's part. Registers the scenes, loads the first one (splash, or the
// scene that the one optional argument names) and reads typed commands, one a line, until end of input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RogueRunner.Host
{
    public static class Program
    {
        /// <summary>
        /// Register must run before Reset, because Reset loads the first scene through
        /// Engine.buildScene, which Register sets, and loadedLevel indexes the scene list that
        /// Register fills.
        /// </summary>
        public static void Main(string[] args)
        {
            Scenes.Register();
            Engine.Reset(args.Length > 0 ? args[0] : "splash");
            string line;
            // The loop ends when end of input makes ReadLine return null, or when quit is set by
            // the quit command or by anything a frame runs.
            while (!Engine.quit && (line = Console.ReadLine()) != null)
                Run(line);
        }

        // One typed command.
        public static void Run(string line)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Runs of spaces collapse, so a blank or all-space line yields no words and is ignored
            // without printing the help line.
            if (words.Length == 0) return;
            // The lookup happens for every command, though only click and send use it. It is null
            // when there is no second word, and both of those commands stop on null.
            GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
            KeyCode key;
            // The key pairs the verb with the word count. "wait 5" matches "wait/2", while "wait"
            // alone gives "wait/1", matches nothing and falls through to the help line.
            switch (words[0] + "/" + words.Length)
            {
                case "wait/2":
                    int frames;
                    // A count that is not an integer breaks out to the help line. A zero or
                    // negative count runs no frame.
                    if (!int.TryParse(words[1], out frames)) break;
                    for (; frames > 0 && !Engine.quit; frames--) Engine.Frame();
                    return;
                case "hold/2":
                    // Parsing ignores case, so "w" names KeyCode.W.
                    if (!Enum.TryParse(words[1], true, out key)) break;
                    Engine.Hold(key);
                    return;
                case "release/2":
                    if (!Enum.TryParse(words[1], true, out key)) break;
                    Engine.Release(key);
                    return;
                case "click/2":
                    if (target == null) break;
                    // Start runs first, so a behaviour that has not started yet gets its Start
                    // before the mouse message. The single Frame between down and up makes the
                    // press last one frame.
                    Engine.Start();
                    target.SendMessage("OnMouseDown");
                    Engine.Frame();
                    target.SendMessage("OnMouseUp");
                    return;
                case "send/3":
                    if (target == null) break;
                    Engine.Start();
                    target.SendMessage(words[2]);
                    return;
                case "show/1":
                    Show();
                    return;
                case "quit/1":
                    Engine.quit = true;
                    return;
            }
            Console.WriteLine("not understood: " + string.Join(" ", words) + " (commands: wait N, hold W|S|G, release W|S|G, click NAME, send NAME MESSAGE, show, quit; NAME is an active object)");
        }

        static void Show()
        {
            Console.WriteLine("scene " + Engine.scenes[Engine.loadedLevel] + ", frame " + Engine.frameCount);
            foreach (Text text in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled))
                Console.WriteLine("text " + text.gameObject.tag + ": " + text.text);
            // Positions print with two decimals in the invariant culture, so 2.2 shows as 2.20
            // with a point in any locale.
            foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
                Console.WriteLine(Path(go.transform) + " " + go.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture) + ", " + go.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture));
        }

        // An object's path of parent and child names, as show prints it.
        public static string Path(Transform t)
        {
            return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
        }
    }
}
