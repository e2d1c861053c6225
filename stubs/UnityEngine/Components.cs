// Stand-in for the Unity engine, written for this game's scripts; it is not Unity.
// Rendering, a point test, cameras, input, sound and animation: no drawing, no audio output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public bool enabled = true;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public static class Physics2D
    {
        // 作られた順で最初の、点を含む有効な箱
        public static Collider2D OverlapPoint(Vector2 point)
        {
            foreach (GameObject o in Engine.objects)
            {
                BoxCollider2D box = o.GetComponent<BoxCollider2D>();
                Vector3 p = o.transform.position;
                if (box != null && box.enabled && Math.Abs(point.x - p.x) <= box.size.x / 2 && Math.Abs(point.y - p.y) <= box.size.y / 2)
                {
                    return box;
                }
            }
            return null;
        }
    }

    public class Camera : Behaviour
    {
        // 270 なら 960×540 の画面で 1 ピクセルが 1 単位
        public float orthographicSize = 270;

        public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();

        float unit => orthographicSize * 2 / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
        }
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 540;
        public static bool fullScreen;

        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
            fullScreen = full;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mousePosition;

        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;

        // スピーカーの代わり：鳴った音の名前を一行で出す
        public void Play()
        {
            isPlaying = true;
            if (clip != null) Console.WriteLine("♪ " + clip.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    // コントローラーはホストが埋める二つの表：トリガー → 行き先の状態、トリガー → 送るイベント
    public class Animator : Behaviour
    {
        public Dictionary<string, string> states = new Dictionary<string, string>();
        public Dictionary<string, string> events = new Dictionary<string, string>();
        string current = "";

        public void SetTrigger(string name)
        {
            if (states.TryGetValue(name, out string state)) current = state;
            if (events.TryGetValue(name, out string ev)) gameObject.SendMessage(ev);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(current);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        public AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) => name == state;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static string loadedLevelName;

        // 次のフレームで読み込む
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
