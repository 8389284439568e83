// The start: does the host's part for one level, "new 5" (L5Manager), on the engine stand-in, and prints
// what the game's scripts did. Without arguments the bomb is saved; with `blast` the countdown runs out.
using System;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;

static class Program
{
    /// <summary>
    /// Root of the whole level. Part parents every built object under it, so its active state wakes
    /// or sleeps them all together.
    /// </summary>
    static GameObject level;

    static void Main(string[] args)
    {
        // Only an exact first argument "blast" selects the countdown run; no argument, or any
        // other one, takes the rescue path.
        bool blast = args.Length > 0 && args[0] == "blast";
        Host.Reset();
        PlayerPrefs.SetFloat("masterVolume", 1f);

        // The scene: made asleep under one root, wired, then woken together as a scene load does.
        level = new GameObject("new 5");
        // Switched off before anything is added, so no script on its children starts before its
        // fields are wired and blanked. The SetActive(true) after the wiring wakes them all at
        // once.
        level.SetActive(false);
        // The MainCamera tag is what Camera.main finds.
        GameObject camera = Part("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 0f, -10f);
        Part("EventSystem").AddComponent<EventSystem>();

        L5Manager manager = Part("L5Manager").AddComponent<L5Manager>();
        manager.gameObject.AddComponent<AudioSource>();
        manager.delay = 20;
        manager.realTime = 20;
        manager.LeveltoLoad = 7;
        manager.mainmenuScene = 1;
        manager.bomb1Pos = Part("drop point").transform;
        manager.bomb1Pos.position = new Vector3(0f, 4f, 0f);
        manager.Bombfollow = Part("bomb spot").AddComponent<BombSpot_follow>();
        manager.rm = Part("rating").AddComponent<L5RatingManager>();
        manager.rm.awesomeRating = 15;
        manager.rm.welldoneRating = 8;
        Part("rate").AddComponent<RateL5>();
        L5Timer timer = Part("timer").AddComponent<L5Timer>();
        Bomb_Count_Display bombsLeft = Part("bombs left").AddComponent<Bomb_Count_Display>();
        bombsLeft.Bomb_Count = 1;

        // The bomb prefab: out of the scene, cloned at the drop point.
        GameObject bomb = Host.Prefab(new GameObject("bomb") { tag = "Bomb1" });
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<BoxCollider>();
        bomb.AddComponent<L5Bomb>();
        // Blank parents its new parts under the level root, not under the prefab.
        Blank(bomb.AddComponent<L5Blast>());
        manager.freeBomb = bomb;

        GameObject exit = Part("exit");
        exit.transform.position = new Vector3(6f, 0f, 0f);
        exit.AddComponent<BoxCollider>().isTrigger = true;
        exit.AddComponent<L5Success>();

        GameObject bed = Part("bed", "Bed");
        bed.transform.position = new Vector3(-3f, 1f, 0f);
        bed.AddComponent<BoxCollider>();
        L5bed1 bedScript = bed.AddComponent<L5bed1>();
        bedScript.anim = bed.AddComponent<Animator>();

        // Blanking runs after the hand wiring above and before the unlock object, which reads
        // manager.won and needs that field already filled.
        foreach (Component script in new Component[] { manager, manager.Bombfollow, manager.rm, timer, bedScript, bombsLeft })
        {
            Blank(script);
        }
        // The unlock script waits on the win panel and starts when the panel is shown.
        GameObject unlock = new GameObject("unlock");
        // Needs manager.won as made by Blank above; parenting under that inactive object is what
        // keeps UnLockL5 asleep.
        unlock.transform.SetParent(manager.won.transform);
        unlock.AddComponent<UnLockL5>().LvlUnlckdname = "CametoLvl7New";

        level.SetActive(true);
        // Steps one frame at a time until an object tagged Bomb1 can be found; if none ever
        // appears, this loop never ends.
        while (GameObject.FindGameObjectWithTag("Bomb1") == null)
        {
            Host.Frame();
        }
        Console.WriteLine("The bomb dropped at " + GameObject.FindGameObjectWithTag("Bomb1").transform.position);
        Host.Run(2f);
        Console.WriteLine("Countdown after 2 s on the ground: " + timer.timerText.text);

        // The touch point is the bed's own position, (-3, 1). One more frame lets the bed script
        // act before its Animator bool is read.
        Host.Touch(new Vector2(-3f, 1f));
        Host.Frame();
        Console.WriteLine("Tapped the bed: its Animator's \"bed\" is " + bedScript.anim.GetBool("bed"));

        if (blast)
        {
            Host.Run(20f);
            Console.WriteLine("Countdown: " + timer.timerText.text + ", exploded: " + L5Blast.hasExploded + ", bomb left: " + (GameObject.FindGameObjectWithTag("Bomb1") != null));
            Console.WriteLine("Game-over panel shown: " + manager.GOver.activeSelf);
        }
        else
        {
            // Moves the live bomb straight onto the exit's trigger box at (6, 0, 0) rather than
            // pushing it there.
            GameObject.FindGameObjectWithTag("Bomb1").transform.position = exit.transform.position;
            Host.Run(1f);
            Console.WriteLine("The bomb reached the exit with " + timer.timerText.text + " s left");
            Console.WriteLine("Win panel shown: " + manager.won.activeSelf + "; awesome: " + manager.rm.awesomePanel.activeSelf
                + ", well done: " + manager.rm.welldonePanel.activeSelf + ", nice: " + manager.rm.nicePanel.activeSelf);
            foreach (string key in new[] { "New5_3stars", "New5_2stars", "New5_1stars", "Newlvl5stars", "StarCount", "CametoLvl7New" })
            {
                Console.WriteLine("PlayerPrefs " + key + " = " + PlayerPrefs.GetInt(key));
            }
            manager.NextLevel();
            Host.Run(2f);
            Console.WriteLine("NextLevel loaded scene " + Host.ActiveScene);
        }
        Console.WriteLine("Analytics events: " + string.Join("; ", Host.AnalyticsEvents));
        Console.WriteLine("Exceptions: " + Host.Exceptions.Count);
    }

    /// <summary>
    /// Makes a named object under the level root, tagged Untagged unless a tag is given.
    /// </summary>
    static GameObject Part(string name, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.SetParent(level.transform);
        return go;
    }

    // The level's panels, images, texts, buttons and sounds that the scripts only switch: blank objects.
    static void Blank(Component script)
    {
        // Only public instance fields are filled; private and static ones are left untouched.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // Fields that already hold an object are skipped, so bomb1Pos, Bombfollow, rm and any
            // other earlier wiring survive.
            if (field.GetValue(script) as UnityEngine.Object != null)
            {
                continue;
            }
            if (field.FieldType == typeof(GameObject))
            {
                // Blank GameObjects start inactive, so activeSelf on a panel reads false until a
                // script shows it.
                GameObject blank = Part(field.Name);
                blank.SetActive(false);
                field.SetValue(script, blank);
            }
            else if (field.FieldType == typeof(Transform))
            {
                field.SetValue(script, Part(field.Name).transform);
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType.Namespace.StartsWith("UnityEngine"))
            {
                field.SetValue(script, Part(field.Name).AddComponent(field.FieldType));
            }
        }
    }
}
