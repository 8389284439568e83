/*
 * Stand-in for Unity's time, input, coroutine yields, scene loading, PlayerPrefs, Debug, Application and
 * the inspector attributes (part of the plain engine stand-in, see README). The clocks and the input move
 * only when the host runs a frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double scaledTime;
        internal static double unscaledTime;
        internal static float frameDeltaTime;
        internal static bool inFixedStep;

        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }

        // In FixedUpdate, deltaTime is the fixed step, as in Unity.
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDeltaTime; } }
        /// <summary>
        /// Here it is the sum of the seconds the host has given its frames, so it does not follow
        /// the wall clock, unlike Unity, where it reads the real time since the player started.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)unscaledTime; } }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        UpArrow = 273,
        DownArrow = 274
    }

    // Touches and keys are given by the host for its next frame and last for that frame only.
    public static class Input
    {
        static List<Touch> nextTouches = new List<Touch>();
        static List<Touch> frameTouches = new List<Touch>();
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
        static HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();
        static bool nextOverUI;
        internal static bool pointerOverUI;

        internal static void Give(Touch touch, bool overUI)
        {
            nextTouches.Add(touch);
            nextOverUI |= overUI;
        }

        internal static void Give(KeyCode key)
        {
            nextKeys.Add(key);
        }

        internal static void BeginFrame()
        {
            frameTouches = nextTouches;
            frameKeys = nextKeys;
            pointerOverUI = nextOverUI;
            nextTouches = new List<Touch>();
            nextKeys = new HashSet<KeyCode>();
            nextOverUI = false;
        }

        internal static void EndFrame()
        {
            frameTouches = new List<Touch>();
            frameKeys = new HashSet<KeyCode>();
            pointerOverUI = false;
        }

        public static int touchCount { get { return frameTouches.Count; } }

        public static Touch[] touches { get { return frameTouches.ToArray(); } }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= frameTouches.Count)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return frameTouches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return frameKeys.Contains(key);
        }

        /// <summary>
        /// In this stub GetKey answers the same as GetKeyDown and is true only in the frame the
        /// host gives the key, whereas Unity keeps GetKey true in every frame the key is held down.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return frameKeys.Contains(key);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntilTime = -1f;

        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntilTime < 0f)
                {
                    m_WaitUntilTime = Time.realtimeSinceStartup + waitTime;
                }
                bool wait = Time.realtimeSinceStartup < m_WaitUntilTime;
                if (!wait)
                {
                    m_WaitUntilTime = -1f;
                }
                return wait;
            }
        }
    }

    // One running coroutine: it resumes after the Update pass of a later frame, when what it yielded is over.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string name;
        readonly IEnumerator routine;
        internal bool done;
        int yieldedFrame;
        double resumeAt = -1;
        Coroutine waitingFor;
        AsyncOperation waitingOperation;
        CustomYieldInstruction custom;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            this.owner = owner;
            this.routine = routine;
            this.name = name;
        }

        internal void Step()
        {
            resumeAt = -1;
            waitingFor = null;
            waitingOperation = null;
            custom = null;
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                done = true;
                Engine.Report(e);
                return;
            }
            if (!more || done)
            {
                done = true;
                return;
            }
            yieldedFrame = Time.frameCount;
            switch (routine.Current)
            {
                case WaitForSeconds wait:
                    resumeAt = Time.scaledTime + wait.m_Seconds;
                    break;
                case Coroutine other:
                    waitingFor = other;
                    break;
                case AsyncOperation operation:
                    waitingOperation = operation;
                    break;
                case CustomYieldInstruction instruction:
                    custom = instruction;
                    custom.MoveNext();
                    break;
                case IEnumerator nested:
                    waitingFor = Engine.StartCoroutine(owner, nested, null);
                    break;
            }
        }

        internal bool Ready()
        {
            if (yieldedFrame >= Time.frameCount || owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                return false;
            }
            if (resumeAt >= 0)
            {
                return Time.scaledTime + 1e-6 >= resumeAt;
            }
            if (waitingFor != null)
            {
                return waitingFor.done;
            }
            if (waitingOperation != null)
            {
                return waitingOperation.isDone;
            }
            if (custom != null)
            {
                return !custom.keepWaiting;
            }
            return true;
        }

        internal void Stop()
        {
            done = true;
        }
    }

    // A scene load: loading itself is instant here, so progress waits at 0.9 until activation is allowed,
    // and the scene changes at the start of the next frame.
    public class AsyncOperation : YieldInstruction
    {
        internal readonly int sceneIndex;
        bool m_Done;

        internal AsyncOperation(int sceneIndex)
        {
            this.sceneIndex = sceneIndex;
        }

        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : 0.9f; } }

        internal void Finish()
        {
            m_Done = true;
        }
    }

    // Values by key for the life of the process; a value of another type reads as missing, as in Unity.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Save does nothing in this stub, while Unity writes the preferences to disk so that they
        /// outlast the process.
        /// </summary>
        public static void Save()
        {
        }
    }

    public static class Debug
    {
        internal static void Write(string line)
        {
            Engine.log.Add(line);
            Console.WriteLine(line);
        }

        public static void Log(object message)
        {
            Write(message == null ? "Null" : message.ToString());
        }

        public static void LogError(object message)
        {
            // The error goes to the same log as Log with an "Error: " prefix, where Unity keeps
            // the message as it is and marks it with an error log type.
            Write("Error: " + (message == null ? "Null" : message.ToString()));
        }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        internal static List<string> openedUrls = new List<string>();

        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Always true here, unlike Unity, where it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }

        public static void OpenURL(string url)
        {
            // The address is only recorded for the host and nothing is opened, unlike Unity, which
            // hands it to the system's browser or handler.
            openedUrls.Add(url);
        }
    }

    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    public sealed class SerializeField : Attribute
    {
    }

    public sealed class HideInInspector : Attribute
    {
    }

    public sealed class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    public class TextAreaAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingLoads.Add(new AsyncOperation(sceneBuildIndex));
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation operation = new AsyncOperation(sceneBuildIndex);
            Engine.pendingLoads.Add(operation);
            return operation;
        }
    }
}
