// The scenes in build order, and the builders that make a scene's objects when it loads, as the
// editor's scene files would: each object that carries a script is named after it, and the art and
// sound its inspector fields expect are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace RogueRunner.Host
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
        {
            { "splash", Splash },
            { "landing_page", LandingPage },
            { "tutorial", Tutorial },
            { "final_score", FinalScore },
        };

        public static void Register()
        {
            Engine.scenes.Clear();
            Engine.scenes.AddRange(new[] { "splash", "landing_page", "tutorial" });
            for (int n = 1; n <= 12; n++)
            {
                int stage = n;
                Engine.scenes.Add("stage_" + stage);
                builders["stage_" + stage] = () => Stage(stage);
            }
            Engine.scenes.Add("final_score");
            Engine.buildScene = scene =>
            {
                Console.WriteLine("scene: " + scene);
                builders[scene]();
            };
        }

        static void Splash()
        {
            Make("splash_screen_finish", "splash_screen_finish").AddComponent<splash_screen_finish>();
            GameObject animation = Make("destroy_splash_screen");
            animation.AddComponent<destroy_splash_screen>();
            Clip(animation, null, 2.5f, 2.5f, "destroyme");
        }

        static void LandingPage()
        {
            GameObject background = Make("bg_scroll_landing");
            background.AddComponent<Renderer>();
            background.AddComponent<bg_scroll_landing>().speed = 0.05f;
            Fill(Make("press_play_button").AddComponent<press_play_button>(), "button");
            Fill(Make("play_button", "Untagged", 0, -1.5f).AddComponent<play_button>());
            Fill(Make("exit_game_button", "Untagged", 0, -3f).AddComponent<exit_game_button>(), "exit_1");
            Make("AddManager1").AddComponent<AddManager1>();
            Make("show_banner").AddComponent<show_banner>();
            Make("canvas_disable").AddComponent<Canvas>().gameObject.AddComponent<canvas_disable>();
            LoadingCanvas();
        }

        static void Tutorial()
        {
            GameObject go = Make("go_button_tutorial", "Untagged", 6, -3.5f);
            go.AddComponent<BoxCollider2D>();
            Fill(go.AddComponent<go_button_tutorial>(), "go_1", "bg_tutor1");
            Fill(Make("prev_button_tutorial", "Untagged", -6, -3.5f).AddComponent<prev_button_tutorial>(), "go_1");
            Make("destroy_tutor").AddComponent<Canvas>().gameObject.AddComponent<destroy_tutor>();
            Make("disable_ads").AddComponent<disable_ads>();
            LoadingCanvas();
        }

        static void FinalScore()
        {
            Make("final_score", "final_score", 0, 1).AddComponent<Text>();
            Make("final_range", "final_range", 0, -1).AddComponent<Text>();
            ScoreKeeper();
            Make("all_navigator_finish").AddComponent<all_navigator_finish>();
            Fill(Make("next_button_final", "Untagged", 6, -3.5f).AddComponent<next_button_final>());
            LoadingCanvas();
        }

        // The loading canvas and the score keeper are made by the first scene that needs them;
        // their own DontDestroyOnLoad keeps them from then on.
        static void LoadingCanvas()
        {
            if (GameObject.FindWithTag("loading_canvas") != null) return;
            GameObject canvas = Make("loading_canvas", "loading_canvas");
            canvas.AddComponent<Canvas>();
            blinking_loading loading = canvas.AddComponent<blinking_loading>();
            loading.bg_load = Placeholder(canvas, "bg_load");
            loading.loading_text1 = Placeholder(loading.bg_load, "loading_text1");
            loading.loading_text2 = Placeholder(loading.bg_load, "loading_text2");
            loading.loading_text3 = Placeholder(loading.bg_load, "loading_text3");
            loading.loading_text4 = Placeholder(loading.bg_load, "loading_text4");
        }

        static void ScoreKeeper()
        {
            if (GameObject.FindWithTag("score_sistem") == null) Make("score_sistem", "score_sistem").AddComponent<score_sistem>();
        }

        static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, GameObject parent = null)
        {
            GameObject go = new GameObject(name);
            go.tag = tag;
            if (parent != null) go.transform.SetParent(parent.transform);
            go.transform.position = new Vector3(x, y, 0);
            return go;
        }

        // A blank placeholder for art that an inspector field expects: a child named after the field.
        static GameObject Placeholder(GameObject parent, string name, bool shown = false, string tag = "Untagged")
        {
            GameObject go = Make(name, tag, parent.transform.position.x, parent.transform.position.y, parent);
            go.SetActive(shown);
            return go;
        }

        // What the inspector gives: each public GameObject field still empty gets a placeholder child
        // named after it (inactive unless named in shown), each AudioSource field its own AudioSource,
        // each Sprite field a blank sprite.
        static T Fill<T>(T script, params string[] shown) where T : Component
        {
            foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
            {
                if (field.FieldType == typeof(GameObject)) field.SetValue(script, Placeholder(script.gameObject, field.Name, shown.Contains(field.Name)));
                if (field.FieldType == typeof(AudioSource)) field.SetValue(script, script.gameObject.AddComponent<AudioSource>());
                if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite(field.Name));
            }
            return script;
        }

        // Sets a script's public fields by name, as the inspector does.
        static T Inspect<T>(T script, params object[] values) where T : Component
        {
            for (int i = 0; i < values.Length; i += 2)
                script.GetType().GetField((string)values[i]).SetValue(script, values[i + 1]);
            return script;
        }

        // An animator clip with its events given as time, message pairs.
        static Animator Clip(GameObject go, string boolName, float length, params object[] events)
        {
            Animator animator = go.GetComponent<Animator>() ?? go.AddComponent<Animator>();
            List<Tuple<float, string>> list = new List<Tuple<float, string>>();
            for (int i = 0; i < events.Length; i += 2)
                list.Add(Tuple.Create(Convert.ToSingle(events[i]), (string)events[i + 1]));
            animator.AddClip(boolName, length, list.ToArray());
            return animator;
        }
    }
}
