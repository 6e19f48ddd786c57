// The stand-in engine's own API, for the example (which plays the Unity player) and the tests: run
// frames, press a key for a frame, tap an object, build objects and scenes, reset everything.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>One frame is 1/50 s, so FixedUpdate runs once a frame at normal speed.</summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static string levelToLoad;
        private static float fixedTime;

        /// <summary>Builds the scene that Application.LoadLevel names, once the old one is emptied.</summary>
        public static Action<string> SceneBuilder;

        internal class Invocation
        {
            internal readonly MonoBehaviour target;
            internal readonly string method;
            internal readonly float time;

            internal Invocation(MonoBehaviour target, string method, float time)
            {
                this.target = target;
                this.method = method;
                this.time = time;
            }
        }

        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            toDestroy.Clear();
            levelToLoad = null;
            fixedTime = 0f;
            Time.time = 0f;
            Time.timeScale = 1f;
            Input.keyDown = null;
            Screen.width = 1280;
            Screen.height = 720;
            SystemInfo.deviceUniqueIdentifier = "device-1";
            SystemInfo.supportsAccelerometer = true;
            PlayerPrefs.UseFile(null);
            NGUITools.soundVolume = 1f;
            SceneBuilder = null;
        }

        /// <summary>Builds an object of the scene from lines written as in a prefab file.</summary>
        public static GameObject Create(string name, string lines)
        {
            Prefab prefab = new Prefab(lines);
            prefab.name = name;
            return prefab.Build();
        }

        public static IEnumerable<GameObject> Roots
        {
            get
            {
                foreach (GameObject obj in objects.ToArray())
                {
                    if (obj.Alive && ReferenceEquals(obj.transform.parent, null))
                    {
                        yield return obj;
                    }
                }
            }
        }

        /// <summary>The newest object of that name that is active in the scene.</summary>
        public static GameObject Find(string name)
        {
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                if (objects[i].name == name && objects[i].Alive && objects[i].activeInHierarchy)
                {
                    return objects[i];
                }
            }
            return null;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        /// <summary>The key is down during the next frame, which runs now.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
        }

        /// <summary>Sends OnClick to an object active in the scene whose collider, if any, is on.</summary>
        public static bool Tap(GameObject go)
        {
            if (!go || !go.activeInHierarchy || (go.collider != null && !go.collider.enabled))
            {
                return false;
            }
            foreach (Component component in go.components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Send(component, "OnClick");
                }
            }
            return true;
        }

        public static void Frame()
        {
            // deltaTime is always FrameTime times timeScale, and RealTime.deltaTime is always
            // FrameTime, unlike Unity, where both follow the measured frame time.
            Time.deltaTime = FrameTime * Time.timeScale;
            RealTime.deltaTime = FrameTime;
            Time.time += Time.deltaTime;
            bool started = true;
            while (started)
            {
                started = false;
                foreach (Behaviour behaviour in Behaviours())
                {
                    if (!behaviour.started && behaviour.awoken)
                    {
                        behaviour.started = true;
                        started = true;
                        Send(behaviour, "Start");
                    }
                }
            }
            fixedTime += Time.deltaTime;
            while (fixedTime >= FrameTime - 0.0001f)
            {
                fixedTime -= FrameTime;
                SendAll("FixedUpdate");
            }
            SendAll("Update");
            SendAll("LateUpdate");
            foreach (Invocation invocation in invokes.ToArray())
            {
                if (invocation.time <= Time.time + 0.0001f)
                {
                    invokes.Remove(invocation);
                    if (invocation.target)
                    {
                        Send(invocation.target, invocation.method);
                    }
                }
            }
            Input.keyDown = null;
            EndFrame();
        }

        private static void EndFrame()
        {
            // Destroyed objects get no OnDestroy here, unlike Unity, which sends it to their
            // scripts.
            foreach (Object obj in toDestroy.ToArray())
            {
                GameObject go = obj as GameObject;
                if (go != null)
                {
                    go.transform.parent = null;
                    Remove(go);
                }
                else
                {
                    obj.destroyed = true;
                }
            }
            toDestroy.Clear();
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                // Every object goes with the old scene here, unlike Unity, which keeps objects
                // passed to DontDestroyOnLoad.
                foreach (GameObject go in objects)
                {
                    go.destroyed = true;
                }
                objects.Clear();
                invokes.Clear();
                Console.WriteLine("[scene] loads " + level);
                if (SceneBuilder != null)
                {
                    SceneBuilder(level);
                }
            }
        }

        private static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                Remove(child.gameObject);
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                toDestroy.Add(obj);
            }
        }

        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in go.components.ToArray())
            {
                if (!component.awoken)
                {
                    component.awoken = true;
                    Send(component, "Awake");
                }
            }
            foreach (Transform child in go.transform)
            {
                Wake(child.gameObject);
            }
        }

        private static List<Behaviour> Behaviours()
        {
            List<Behaviour> behaviours = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    Behaviour behaviour = component as Behaviour;
                    if (behaviour != null && behaviour.enabled && go.activeInHierarchy)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            return behaviours;
        }

        private static void SendAll(string method)
        {
            foreach (Behaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, method);
                }
            }
        }

        /// <summary>Calls the named method without arguments, private or not, if the object is still there.</summary>
        internal static void Send(Component component, string name)
        {
            if (!component)
            {
                return;
            }
            Type type = component.GetType();
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                // A Start written as a coroutine only has its enumerator made here, so its body
                // never runs, unlike Unity, which starts it as a coroutine.
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception from a script reaches the caller and ends the frame here, unlike
                // Unity, which logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
