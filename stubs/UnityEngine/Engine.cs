// Stand-in for the Unity engine, written for this game's scripts; it is not Unity.
// The host side, not Unity API: scenes built in code by the host, frames at 60 fps, mouse clicks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Repeat
        {
            public MonoBehaviour target;
            public string method;
            public float next, rate;
        }

        // レベル名 → そのシーンのオブジェクトを作る関数（ホストが埋める）
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        internal static string pending;
        internal static bool mouseDown;
        internal static Vector3 mousePosition;
        internal static float time;

        // 新しく遊び始める：残したものも含めて全部捨ててからレベルを読む
        public static void Start(string level)
        {
            objects.Clear();
            invokes.Clear();
            Application.LoadLevel(level);
            Frame();
        }

        public static void Click(Vector3 screenPoint)
        {
            mousePosition = screenPoint;
            mouseDown = true;
        }

        public static void Frame()
        {
            if (pending != null) Load();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabled && !b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabled && b.started) b.Call("Update");
            }
            foreach (Repeat r in invokes.ToArray())
            {
                if (r.next <= time && invokes.Contains(r))
                {
                    r.next = time + r.rate;
                    r.target.Call(r.method);
                }
            }
            time += 1f / 60;
            mouseDown = false;
        }

        static void Load()
        {
            string level = pending;
            pending = null;
            objects.RemoveAll(o => !o.kept);
            invokes.RemoveAll(r => !r.target.gameObject.kept);
            int first = objects.Count;
            Application.loadedLevelName = level;
            if (scenes.TryGetValue(level, out Action build)) build();
            else Debug.LogError("no scene " + level);
            foreach (GameObject o in objects.GetRange(first, objects.Count - first))
            {
                foreach (Component c in o.components.ToArray()) (c as MonoBehaviour)?.Call("Awake");
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour b) all.Add(b);
                }
            }
            return all;
        }
    }
}
