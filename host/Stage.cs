// The stage scenes stage_1 … stage_12: one builder with per-stage values. The road runs from
// y -1.19 to -3.22 (item_spawn's range) between the edges collider_up and collider_down; the rider
// rides at x 2, the three enemies come from behind, items come from the right.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace RogueRunner.Host
{
    public static partial class Scenes
    {
        // Every third stage is one where the rider avoids holes to a score; the others fight.
        static bool HoleStage(int stage)
        {
            // This is true for stages 3, 6, 9 and 12, so four of the twelve stages are hole
            // stages.
            return stage % 3 == 0;
        }

        /// <summary>
        /// Order matters here. The score keeper and loading canvas are made only when absent. Rider
        /// must run before the FindWithTag lookup below, because the troll and the police take
        /// their target from it.
        /// </summary>
        static void Stage(int stage)
        {
            bool holes = HoleStage(stage);
            ScoreKeeper();
            LoadingCanvas();
            Rider();
            Edge("collider_up", -0.9f);
            Edge("collider_down", -3.55f);
            // A tall trigger at x -9, left of the rider at x 2, reaching far above and below the
            // road.
            Make("destroyer", "destroyer", -9, -2).AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 20);
            Make("coll_bottom", "coll_bottom", 0, -3.6f);
            GameObject rider = GameObject.FindWithTag("yaoming");
            // A hole stage is the order stage: its enemies keep out of the rider's reach (no chase speed).
            float speed = holes ? 0 : 1.5f;
            // Enemies start 6 apart at x -10, -16 and -22, each on its own lane inside the road.
            // The type arguments choose each enemy's own set of scripts.
            GameObject lol = Enemy<enemy_ai, enemy_event, enemy_aib, destroy_coll1, aim>(1, "lol", -10, -1.5f, speed);
            GameObject gusta = Enemy<enemy_ai2, enemy_event2, enemy_ai2b, destroy_coll2, aim2>(2, "gusta", -16, -2.2f, speed);
            GameObject troll = Enemy<enemy_ai3, enemy_event3, enemy_ai3b, destroy_coll3, aim3>(3, "troll", -22, -2.9f, speed);
            // This is added after Enemy has already filled the troll's main script. Each name
            // passed to Inspect must be a public field of the script it sets.
            Inspect(troll.AddComponent<enemy_ai_troll>(), "target", rider.transform, "move_speed", 10f, "max_distance", 5f, "max_distance2", 8f, "z_position1", 7, "z_position2", 2);
            Inspect(Make("enemy_layer_sistem").AddComponent<enemy_layer_sistem>(), "enemy_1", lol.transform, "enemy_2", gusta.transform, "enemy_3", troll.transform);
            // A child of the troll, half a unit right of and above it, at (-21.5, -2.4).
            GameObject spawn = Make("granade_spawn", "granade_spawn", troll.transform.position.x + 0.5f, troll.transform.position.y + 0.5f, troll);
            granade_spawn spawnScript = spawn.AddComponent<granade_spawn>();
            spawnScript.items = Grenade();
            // While disabled, the engine neither starts nor updates it until some script enables
            // it.
            spawnScript.enabled = false;
            Navigator(stage, holes);
            GameObject finish = Make("finish_line", "finish", 12, -2.2f);
            Fill(finish.AddComponent<finish_line>());
            finish.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 6);
            // Item speed rises and spawn delay falls with the stage number: stage 1 gives 3.6 and
            // 2.15, and stage 12 gives 4.7 and 1.6.
            Inspect(Make("stage_speed", "stage_speed").AddComponent<stage_speed>(), "bg_speed", 0.05f, "bg2_speed", 0.1f, "bg3_speed", 0.2f, "item_speed", 3.5f + 0.1f * stage, "delay_timer", 2.2f - 0.05f * stage);
            GameObject sound = Make("stage_sound", "sound");
            stage_sound soundScript = sound.AddComponent<stage_sound>();
            soundScript.sound = sound.AddComponent<AudioSource>();
            // The source is disabled with playOnAwake set, so it starts playing when a script
            // enables it; the stub's AudioSource sets isPlaying from playOnAwake on enable.
            soundScript.sound.enabled = false;
            soundScript.sound.playOnAwake = true;
            soundScript.limit_timer = 30;
            GameObject spawner = Make("item_spawn", "Untagged", 11, -2);
            item_spawn spawnerScript = spawner.AddComponent<item_spawn>();
            // Hole stages spawn two holes among six prefabs, fight stages one hole among eight.
            // item_control and item_controlgas get hit values 10 and 40, the rest 0.
            spawnerScript.items = holes
                ? new[] { Hole(), Hole(), Item<item_control>(10), Item<first_aid>(0), Item<timer_icon>(0), Item<shield_icon>(0) }
                : new[] { Item<item_control>(10), Item<item_controlgas>(40), Item<item_controlcloth>(0), Item<first_aid>(0), Item<shield_icon>(0), Item<police_icon>(0), Item<timer_icon>(0), Hole() };
            spawnerScript.max_spawn = spawnerScript.items.Length;
            GameObject police = Make("police", "police", -12, -1.2f);
            // Fill runs first because it gives sirene_sound its AudioSource; the lines below would
            // otherwise meet a null field.
            police policeScript = Fill(police.AddComponent<police>());
            Inspect(policeScript, "target", rider.transform, "movespeed", 6f, "movespeed_back", 6f, "maxdistance_x", 1.5f, "maxdistance_x2", 12f);
            policeScript.sirene_sound.enabled = false;
            policeScript.sirene_sound.playOnAwake = true;
            Buttons();
            // Three scrolling layers, each with its own flag (bg1run, bg2run or bg3run) set true.
            for (int layer = 1; layer <= 3; layer++)
            {
                GameObject background = Make("bg_scroll");
                background.AddComponent<Renderer>();
                Inspect(background.AddComponent<bg_scroll>(), "bg" + layer + "run", true);
            }
            Make("stage_blinking", "Untagged", 0, 1).AddComponent<SpriteRenderer>().gameObject.AddComponent<stage_blinking>();
            Make("rocket", "Untagged", -5, 2).AddComponent<rocket>().hor1 = true;
            // Only the tc_button placeholder starts active.
            Fill(Make("canvas2").AddComponent<canvas2>(), "tc_button");
            Make("canvas_disable").AddComponent<Canvas>().gameObject.AddComponent<canvas_disable>();
            Make("AddManager2").AddComponent<AddManager2>();
            Make("show_video").AddComponent<show_video>();
            Make("disable_ads").AddComponent<disable_ads>();
        }

        static void Rider()
        {
            // The root carries the rider tag. Every child below sits at the same point, (2, -2.2),
            // except yao_blood.
            GameObject rider = Make("bike_yao", "yaoming", 2, -2.2f);
            bike_yao yao = rider.AddComponent<bike_yao>();
            GameObject sprite = Make("yao_sprite", "yao_sprite", 2, -2.2f, rider);
            sprite.AddComponent<SpriteRenderer>();
            Fill(sprite.AddComponent<yao_event>());
            // Events come as time, message pairs. While yao_get_hit is true, this clip sends
            // get_hit at its start and anim_stop at 0.5 s, repeating every 0.5 s.
            Clip(sprite, "yao_get_hit", 0.5f, 0, "get_hit", 0.5f, "anim_stop");
            Clip(sprite, "yao_throw", 0.5f, 0, "throw_item");
            Clip(sprite, "yao_provocate", 1f, 0, "provocate", 0.5f, "laugh");
            GameObject coll = Make("coll1_yao", "coll1_yao", 2, -2.2f, rider);
            coll.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.5f);
            coll.AddComponent<coll1_yao>();
            // Of this script's GameObject fields, only one named heart3 starts active.
            Fill(Make("yao_blood", "Untagged", -7, 4, rider).AddComponent<yao_blood>(), "heart3");
            // cautionhole and shield are set before Fill(yao) below. Fill fills only fields that
            // are still null, so they keep these objects.
            yao.cautionhole = Placeholder(rider, "cautionhole");
            Fill(yao.cautionhole.AddComponent<blinking_caution>());
            // With no bool this is a default clip: it loops every second and sends alarm halfway
            // through.
            Clip(yao.cautionhole, null, 1f, 0.5f, "alarm");
            yao.shield = Placeholder(rider, "shield");
            Inspect(Fill(yao.shield.AddComponent<shield>()), "target", rider.transform, "itemspeed", 0.5f, "right", true);
            Inspect(Fill(yao, "flag_1"), "updownspeed", 3f, "rightleftspeed", 3f, "yao_health", 30, "max_health", 30, "limit_timer1", 30f, "limit_timer2", 30f, "limit_timer3", 30f);
        }

        static void Edge(string tag, float y)
        {
            // A 30-wide, 0.2-high strip. The two strips at y -0.9 and -3.55 bound the road.
            Make(tag, tag, 0, y).AddComponent<BoxCollider2D>().size = new Vector2(30, 0.2f);
        }

        // An enemy (enemy, enemy2, enemy3): its script, its sprite with the animator and events, its hit
        // and cloth colliders, its aim, and the art its script expects; it chases at speed, twice that to catch up.
        static GameObject Enemy<TAi, TEvent, TAib, TDestroy, TAim>(int n, string name, float x, float y, float speed)
            where TAi : MonoBehaviour, new() where TEvent : MonoBehaviour, new() where TAib : MonoBehaviour, new()
            where TDestroy : MonoBehaviour, new() where TAim : MonoBehaviour, new()
        {
            // Enemy 1 gets no suffix, so the objects are named enemy, enemy2 and enemy3.
            string suffix = n == 1 ? "" : "" + n;
            GameObject enemy = Make("enemy" + suffix, "enemy" + suffix, x, y);
            enemy.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 0.5f);
            TAi ai = enemy.AddComponent<TAi>();
            GameObject sprite = Make("enemy_sprite" + suffix, "enemy_sprite" + suffix, x, y, enemy);
            sprite.AddComponent<SpriteRenderer>();
            Inspect(Fill(sprite.AddComponent<TEvent>()), "hit_value", 10);
            Clip(sprite, "enemy_get_hit", 1f, 0, "enemy_gethit");
            // Each enemy has its own strike clip. Enemy 1 strikes once at 0.75 s, enemy 2 adds
            // swing and chain events, and enemy 3 also has a throw clip and a troll event script.
            if (n == 1) Clip(sprite, "enemy_strike_b", 1.5f, 0.75f, "enemy_strike");
            if (n == 2) Clip(sprite, "enemy_strike_b", 1.5f, 0.3f, "swing", 0.6f, "swing2", 0.75f, "enemy_strike", 0.9f, "chain");
            if (n == 3)
            {
                Clip(sprite, "enemy_strike_b", 1.5f, 0.3f, "laugh_strike", 0.75f, "enemy_strike", 1.2f, "enemy_strike_trollb");
                Clip(sprite, "enemy_strike_a", 1f, 0.2f, "enemy_throw", 0.5f, "enemy_strike_trolla");
                Fill(sprite.AddComponent<enemy_event_troll>());
            }
            GameObject hit = Make("coll2_" + name, "coll2_" + name, x, y + 0.5f, enemy);
            hit.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
            hit.AddComponent<TAib>();
            hit.AddComponent<TDestroy>();
            // A marker only, with no collider or script.
            Make("coll1_" + name, "coll1_" + name, x, y + 0.8f, enemy);
            GameObject aim = Make("aim" + suffix, "Untagged", x, y + 1.5f, enemy);
            Fill(aim.AddComponent<TAim>());
            foreach (string part in new[] { "green_aim1", "green_aim2", "red_aim1", "red_aim2" })
            {
                // The tag drops the last digit and adds the enemy number plus a or b, so for enemy
                // 2, red_aim2 becomes red_aim2b.
                GameObject sight = Make(part, part.Substring(0, part.Length - 1) + n + (part.EndsWith("1") ? "a" : "b"), x, y + 1.5f, aim);
                sight.AddComponent<SpriteRenderer>();
                // The sights go into the AI's same-named fields before Fill below, so Fill leaves
                // them alone and makes placeholders only for the rest.
                Inspect(ai, part, sight);
            }
            // Chase speed is 1.5, with catch-up speed 3, on fight stages. All three speeds are 0
            // on hole stages. Only health100 starts active.
            Inspect(Fill(ai, "health100"), "maxdistance_x", 3f, "maxdistance_x2", 6f, "maxdistance_x3", 8f, "maxdistance_x4", 6f, "maxdistance_xsound", 6f, "maxdistance_xsound2", 6f,
                "x_towdist", 2f, "y_towdist", 0.25f, "up_margin", -1.6f, "down_margin", -2.8f, "movespeed", speed, "decrease_speed", speed, "increase_speed", 2 * speed,
                "movespeed_back", 6f, "movespeed_back2", 3f, "movespeed_back3", 7f, "movespeed_fear", 6f, "speed_transition1", 4f, "speed_transition2", 2f,
                "limit_timer1", 20f, "limit_timer2", 20f, "limit_timer3", 20f, "limit_timer4", 30f, "limit_timer5", 60f, "limit_timer6", 60f, "limit_timer7", 60f, "z_position1", 5, "z_position2", 3);
            return enemy;
        }

        static GameObject Grenade()
        {
            GameObject grenade = Make("item_control_granade");
            grenade.AddComponent<CircleCollider2D>().radius = 0.3f;
            item_control_granade script = grenade.AddComponent<item_control_granade>();
            // The sprite starts active and the explosion hidden; the explosion gets its own sound
            // prefab.
            script.granade_sprite = Placeholder(grenade, "granade_sprite", true);
            script.granade_sprite.AddComponent<item_control_granade2>().rotate_speed = 1;
            script.granade_explotion = Placeholder(grenade, "granade_explotion");
            script.granade_explotion.AddComponent<SpriteRenderer>();
            script.granade_explotion.AddComponent<granade_explotion_event>().explotion_sound = SoundPrefab("explotion_sound");
            // A default clip of 0.5 s that sends stop_explotion at its end.
            Clip(script.granade_explotion, null, 0.5f, 0.5f, "stop_explotion");
            Inspect(script, "forward_speed", 5f, "up_speed", 3f, "down_speed", 8f, "forward_value", 1f, "up_value", 1f, "down_value", -1f, "limit_timer", 30f, "z_position1", 4, "z_position2", 1);
            // MakePrefab takes the whole grenade tree out of the engine's live objects, so it
            // neither updates nor meets triggers while it waits to be copied.
            return Engine.MakePrefab(grenade);
        }

        static void Navigator(int stage, bool holes)
        {
            GameObject go = Make("all_navigator", "all_navigator");
            all_navigator nav = go.AddComponent<all_navigator>();
            foreach (string font in new[] { "font_score", "font_timer", "font_shield", "font_police" })
                Make(font, font, 0, 4, go).AddComponent<Text>();
            for (int n = 2; n <= 9; n++)
                Make("font_accomplished" + n, "font_accomplished" + n, 0, 3 - n * 0.5f, go).AddComponent<Text>().enabled = false;
            nav.continue_button = Placeholder(go, "continue_button");
            // The yes button's field is named after the stage (prev4 on stage 4) and is set true,
            // so its script must declare that field.
            Fill(Inspect(Make("yes_button_allstage", "Untagged", -2, 0, nav.continue_button).AddComponent<yes_button_allstage>(), "prev" + stage, true), "yes_1");
            Fill(Make("no_button", "Untagged", 2, 0, nav.continue_button).AddComponent<no_button>(), "no_1");
            nav.go_button = Placeholder(go, "go_button");
            Fill(Inspect(Make("next_button_allstage", "Untagged", 0, -2, nav.go_button).AddComponent<next_button_allstage>(), "load" + stage, true));
            // finscore1 is set on fight stages, and finscore2 and limiting_hole on hole stages.
            // Start and max value are both 3600.
            Inspect(Fill(nav), "start_value", 3600, "increase_value", 600, "decrease_value", 1, "max_value", 3600, "enemy_max_die", 3,
                "finscore1", !holes, "finscore2", holes, "limiting_hole", holes, "max_hole", 60);
        }

        static void Buttons()
        {
            GameObject touch = Make("touch_button", "Untagged", 0, -4);
            foreach (string image in new[] { "image_up", "image_down", "image_grab", "image_throw" })
                Make(image, image, 0, -4, touch).AddComponent<Image>();
            Fill(touch.AddComponent<touch_button>());
            GameObject exit = Make("exit_button_all", "Untagged", 7, 4);
            Make("image_exit", "image_exit", 7, 4, exit).AddComponent<Image>();
            Fill(exit.AddComponent<exit_button_all>());
        }

        // An item prefab: it scrolls in from the right at road height, with its shadow and its sound.
        static GameObject Item<T>(int hitValue) where T : MonoBehaviour, new()
        {
            GameObject item = Make(typeof(T).Name, "item");
            // Cloth items get a circle of radius 0.3; all others get a 0.6 square box.
            if (typeof(T) == typeof(item_controlcloth)) item.AddComponent<CircleCollider2D>().radius = 0.3f;
            else item.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
            T script = item.AddComponent<T>();
            FieldInfo hit = typeof(T).GetField("hit_value");
            // Scripts without a hit_value field ignore hitValue.
            if (hit != null) hit.SetValue(script, hitValue);
            // Each public GameObject field whose name ends in _sound gets its own sound prefab
            // here. Without this, Fill would give it an inactive placeholder child.
            foreach (FieldInfo sound in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("_sound")))
                sound.SetValue(script, SoundPrefab(sound.Name));
            Fill(script, "cloth_sprite1");
            // Of the items built here, item_control, item_controlgas and item_controlcloth get a
            // shadow 0.4 below them.
            if (typeof(T).Name.StartsWith("item_control"))
            {
                item.AddComponent<item_shadow>();
                Make("shadow", "Untagged", 0, -0.4f, item).AddComponent<SpriteRenderer>();
            }
            return Engine.MakePrefab(item);
        }

        static GameObject Hole()
        {
            GameObject go = Make("hole", "hole");
            go.AddComponent<CircleCollider2D>().radius = 0.4f;
            hole script = go.AddComponent<hole>();
            script.score_box = Placeholder(go, "score_box", true);
            // Set in world space after Placeholder put it at the hole's origin, this places a
            // 6-high strip 1.2 to the right of the hole.
            script.score_box.transform.position = new Vector3(1.2f, 0, 0);
            script.score_box.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 6);
            script.score_box.AddComponent<score_hole>();
            // Fill comes after score_box is set, so that field keeps its object.
            Fill(script);
            go.AddComponent<hole_2>();
            return Engine.MakePrefab(go);
        }

        static GameObject SoundPrefab(string name)
        {
            GameObject sound = Make(name);
            // The source is played on the prefab itself before the prefab is taken out of the
            // scene.
            sound.AddComponent<AudioSource>().Play();
            sound.AddComponent<destroy_sounditem>();
            return Engine.MakePrefab(sound);
        }
    }
}
