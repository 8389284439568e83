// Test helper: each test starts a new run of the stand-in and builds only the objects its job needs,
// wired as a scene would wire them, then starts them together as a scene load does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

public abstract class GameTest
{
    readonly List<GameObject> scene = new List<GameObject>();
    readonly Dictionary<Type, Component> scripts = new Dictionary<Type, Component>();

    protected GameTest()
    {
        Host.Reset();
    }

    protected static GameObject Obj(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    protected static T Add<T>(string name = null) where T : Component
    {
        return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    }

    // A scene object holding T, still asleep: its references are wired (see Wire) and the test may set
    // more before Play wakes the scene. One script of a type serves every reference to that type.
    protected T Make<T>(string name = null, string tag = "Untagged") where T : Component
    {
        return (T)Make(typeof(T), name, tag);
    }

    Component Make(Type type, string name, string tag)
    {
        GameObject go = Obj(name ?? type.Name, tag);
        go.SetActive(false);
        scene.Add(go);
        Component script = go.AddComponent(type);
        scripts[type] = script;
        Wire(script);
        return script;
    }

    // Wakes every object made by Make (Awake and OnEnable now, Start at the next frame), as a scene load.
    protected void Play()
    {
        foreach (GameObject go in scene)
        {
            go.SetActive(true);
        }
        scene.Clear();
    }

    // Fills the script's empty references as a scene wires them: a GameObject gets a hidden blank object,
    // an engine component a blank object holding it, a game script the scene's script of that type (one
    // destroyed by a scene load is made anew).
    protected T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || field.GetValue(script) as UnityEngine.Object != null)
            {
                continue;
            }
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                GameObject blank = Obj(field.Name);
                blank.SetActive(false);
                field.SetValue(script, blank);
            }
            else if (type == typeof(Transform))
            {
                field.SetValue(script, Obj(field.Name).transform);
            }
            else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                if (type.Namespace != null && type.Namespace.StartsWith("UnityEngine"))
                {
                    field.SetValue(script, Obj(field.Name).AddComponent(type));
                }
                else
                {
                    field.SetValue(script, scripts.TryGetValue(type, out Component shared) && shared != null ? shared : Make(type, null, "Untagged"));
                }
            }
        }
        return script;
    }

    // A bomb prefab as the levels use: tagged "Bomb1", with a Rigidbody, a box collider and its bomb and
    // blast scripts (their own references wired).
    protected GameObject BombPrefab(params Type[] scriptTypes)
    {
        GameObject bomb = Host.Prefab(Obj("bomb", "Bomb1"));
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<BoxCollider>();
        foreach (Type type in scriptTypes)
        {
            Wire(bomb.AddComponent(type));
        }
        return bomb;
    }

    // A scene object holding T with a trigger box at the position: an exit, a red zone, a pickup.
    protected T Trigger<T>(Vector3 position, string tag = "Untagged") where T : Component
    {
        T script = Make<T>(null, tag);
        script.transform.position = position;
        script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return script;
    }

    // The main camera at (0, 0, -10) looking along +z, and the EventSystem.
    protected Camera CameraAndEvents()
    {
        Make<UnityEngine.EventSystems.EventSystem>();
        Camera camera = Make<Camera>("Main Camera", "MainCamera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        return camera;
    }

    // A tap on what lies at (x, y) in front of the camera.
    protected static void Tap(float x, float y)
    {
        Host.Touch(new Vector2(x, y));
        Host.Frame();
    }

    protected static GameObject Live(string tag)
    {
        return GameObject.FindGameObjectWithTag(tag);
    }

    // Moves the live bomb into the trigger and runs the frames of one physics step.
    protected static void MoveBombTo(Component exit)
    {
        Live("Bomb1").transform.position = exit.transform.position;
        Host.Run(0.05f);
    }

    protected static bool Event(string call)
    {
        return Host.AnalyticsEvents.Contains(call);
    }

    // How many times the game sent this event: a win or a blast sends its own once.
    protected static int Events(string call)
    {
        return Host.AnalyticsEvents.Count(e => e == call);
    }

    protected static void NoExceptions()
    {
        Assert.True(Host.Exceptions.Count == 0, Host.Exceptions.Count == 0 ? "" : Host.Exceptions[0].ToString());
    }
}
