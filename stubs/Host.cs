/*
 * The host's part of the plain engine stand-in (see README): what Unity's player does around the scripts.
 * A test or the example runs frames, gives the next frame's touches and keys, says a touch is over the UI,
 * signs the player in, registers the code that builds a scene's objects, and reads what the game did: the
 * log, the exceptions thrown by messages and coroutines, the scene loads, the analytics events, the opened
 * URLs and the achievements reported. Reset starts a new run: no objects, no saved values, fresh statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using GameAnalyticsSDK.Wrapper;

namespace StandIn
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;

        static List<(FieldInfo, object)> initial;

        // A new run, as a new process: every static of the game and of the stand-in gets back the value it
        // had before the first run, so nothing of an earlier run is left (objects, PlayerPrefs, clocks, events).
        public static void Reset()
        {
            if (initial == null)
            {
                initial = new List<(FieldInfo, object)>();
                foreach (Type type in typeof(Host).Assembly.GetTypes())
                {
                    if (type.IsGenericTypeDefinition || type == typeof(Host))
                    {
                        continue;
                    }
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsLiteral && !field.IsInitOnly)
                        {
                            initial.Add((field, Copy(field.GetValue(null))));
                        }
                    }
                }
            }
            foreach ((FieldInfo field, object value) in initial)
            {
                field.SetValue(null, Copy(value));
            }
        }

        // A fresh copy of an initial value, so that what a run changes in it is not seen by the next run.
        static object Copy(object value)
        {
            if (value == null || value is string || value.GetType().IsValueType || value is Delegate || value is MemberInfo)
            {
                return value;
            }
            if (value is Array array)
            {
                return array.Clone();
            }
            Type type = value.GetType();
            if (type.IsGenericType && (value is IList || value is IDictionary || type.GetGenericTypeDefinition() == typeof(HashSet<>)))
            {
                return Activator.CreateInstance(type, value);
            }
            return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
        }

        public static void Frame(float seconds = FrameTime)
        {
            Engine.Frame(seconds);
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Engine.Frame(FrameTime);
            }
        }

        // Runs frames of FrameTime until that much real (unscaled) time has passed.
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
            {
                Engine.Frame(FrameTime);
            }
        }

        public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Began, bool overUI = false)
        {
            Input.Give(new Touch { position = position, phase = phase }, overUI);
        }

        public static void Key(KeyCode key)
        {
            Input.Give(key);
        }

        // The object the EventSystem holds as selected, as a clicked button would leave it.
        public static void Select(GameObject selected)
        {
            EventSystem.current.m_Selected = selected;
        }

        public static void SignIn()
        {
            Social.user.signedIn = true;
        }

        public static void ApplicationPause(bool paused)
        {
            Engine.SendApplicationPause(paused);
        }

        public static NetworkReachability Reachability
        {
            get { return Application.internetReachability; }
            set { Application.internetReachability = value; }
        }

        // Code that builds the objects of the scene with that build index, run when the scene is loaded.
        public static void Scene(int index, Action build)
        {
            Engine.sceneBuilders[index] = build;
        }

        // Takes an object (with its children) out of the scene, as a prefab asset: it gets no messages and
        // is found by no search, and Instantiate clones it into the scene.
        public static GameObject Prefab(GameObject go)
        {
            go.isAsset = true;
            return go;
        }

        // A shader that the build holds, for Shader.Find.
        public static void Shader(string name)
        {
            UnityEngine.Shader.known.Add(name);
        }

        // The particles of ps hit the collider: OnParticleCollision goes to ps's object, and
        // GetCollisionEvents then gives the hit.
        public static void ParticleHit(ParticleSystem ps, Collider hit)
        {
            ps.collisions.Clear();
            ps.collisions.Add(new ParticleCollisionEvent(hit));
            Engine.SendToObject(ps.gameObject, "OnParticleCollision", hit.gameObject);
        }

        public static int ActiveScene { get { return Engine.activeScene; } }
        public static IReadOnlyList<string> Log { get { return Engine.log; } }
        public static IReadOnlyList<Exception> Exceptions { get { return Engine.exceptions; } }
        public static IReadOnlyList<int> SceneLoads { get { return Engine.sceneLoads; } }
        public static IReadOnlyList<string> AnalyticsEvents { get { return GA_Wrapper.events; } }
        public static IReadOnlyList<string> OpenedUrls { get { return Application.openedUrls; } }
        public static IReadOnlyList<(string, double)> Achievements { get { return Social.reports; } }
    }
}
