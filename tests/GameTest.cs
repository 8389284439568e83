// Test helper: each test starts a new run of the stand-in and builds only the objects its job needs,
// wired as a scene would wire them.
using System;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

public abstract class GameTest
{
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

    // Fills the script's empty references to engine objects with blank ones, as a scene wires them:
    // a GameObject field gets a hidden object, a component field an object holding that component.
    // References to the game's own scripts are left to the test.
    protected static T Wire<T>(T script) where T : Component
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
            else if (typeof(Component).IsAssignableFrom(type) && type.Namespace != null && type.Namespace.StartsWith("UnityEngine") && !type.IsAbstract)
            {
                field.SetValue(script, Obj(field.Name).AddComponent(type));
            }
        }
        return script;
    }

    protected static void NoExceptions()
    {
        Assert.True(Host.Exceptions.Count == 0, Host.Exceptions.Count == 0 ? "" : Host.Exceptions[0].ToString());
    }
}
