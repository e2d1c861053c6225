// The host: Unity's part for the game's scripts. It makes the scenes (Scenes.cs), runs frames and
// turns typed commands into mouse clicks: click NAME, click, wait N, look, quit.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Runs commands until input ends or a line trims to quit; with no argument the game starts at
    /// title.
    /// </summary>
    public static void Main(string[] args)
    {
        // UTF-8 output keeps the Japanese messages readable on the console.
        Console.OutputEncoding = Encoding.UTF8;
        Start(args.Length > 0 ? args[0] : "title");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Command(line);
        }
    }

    // エディタで Play を押したように，そのシーンから始める
    public static void Start(string level)
    {
        // Scenes.Add fills Engine.scenes with the three builders before Engine.Start is given a
        // level name.
        Scenes.Add();
        Engine.Start(level);
        Console.WriteLine(Status());
    }

    public static void Command(string line)
    {
        // A split count of 2 keeps all text after the first space as one argument; an empty line
        // gives an empty first word and falls to default.
        string[] words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "click":
                if (words.Length > 1) ClickOn(words[1].Trim());
                else Click(EmptySpot());
                break;
            case "wait":
                int frames;
                // A missing or non-numeric count shows the help with no status; zero or a negative
                // count runs no frames but still prints the status.
                if (words.Length < 2 || !int.TryParse(words[1], out frames)) goto default;
                for (; frames > 0; frames--) Engine.Frame();
                break;
            case "look":
                Look();
                break;
            default:
                Console.WriteLine("commands: click NAME, click, wait N, look, quit");
                return;
        }
        Console.WriteLine(Status());
    }

    static void ClickOn(string name)
    {
        GameObject o = GameObject.Find(name);
        // The first camera from Cameras whose screen contains the object projects it; an unknown
        // name and an off-screen object get the same message.
        Camera cam = o == null ? null : CameraShowing(o.transform.position);
        if (cam == null) Console.WriteLine(name + " is not on screen");
        else Click(cam.WorldToScreenPoint(o.transform.position));
    }

    static void Click(Vector3 screenPoint)
    {
        // A click always gets exactly one frame; anything that takes longer shows only after wait
        // N.
        Engine.Click(screenPoint);
        Engine.Frame();
    }

    // どのカメラでも何にも当たらない画面の点
    static Vector3 EmptySpot()
    {
        // Tests grid points 40 apart from (20,20), row by row upward; the first point that meets
        // no collider through any camera is returned, else (0,0,0).
        for (int y = 20; y < Screen.height; y += 40)
        {
            for (int x = 20; x < Screen.width; x += 40)
            {
                Vector3 p = new Vector3(x, y, 0);
                if (Cameras().TrueForAll(c => Physics2D.OverlapPoint(c.ScreenToWorldPoint(p)) == null)) return p;
            }
        }
        return new Vector3(0, 0, 0);
    }

    // Main Camera が先，それから SUBCAMERA
    static List<Camera> Cameras()
    {
        List<Camera> cams = new List<Camera>();
        foreach (GameObject o in Engine.objects)
        {
            Camera c = o.GetComponent<Camera>();
            if (c == null) continue;
            // A MainCamera-tagged camera goes to the front, so CameraShowing tries it before
            // SUBCAMERA.
            if (o.tag == "MainCamera") cams.Insert(0, c);
            else cams.Add(c);
        }
        return cams;
    }

    static Camera CameraShowing(Vector3 position)
    {
        return Cameras().Find(c =>
        {
            Vector3 p = c.WorldToScreenPoint(position);
            return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
        });
    }

    static void Look()
    {
        foreach (GameObject o in Engine.objects.ToArray())
        {
            if (CameraShowing(o.transform.position) == null) continue;
            SpriteRenderer r = o.GetComponent<SpriteRenderer>();
            if (r != null && r.enabled && r.color.a > 0 && r.sprite != null) Console.WriteLine(o.name + " " + r.sprite.name);
            Text t = o.GetComponent<Text>();
            if (t != null && t.enabled && t.text != "") Console.WriteLine(o.name + " \"" + t.text + "\"");
        }
    }

    public static string Status()
    {
        Vector3 c = Camera.main.transform.position;
        string status = "[" + Application.loadedLevelName + "] camera (" + c.x + "," + c.y + ")";
        if (Application.loadedLevelName == "room")
        {
            // Only the room has these objects; line breaks become spaces so the status stays on
            // one line.
            status += " state " + GameObject.Find("ALLDATA").GetComponent<saveData>().getState()
                + " " + GameObject.Find("FACE").GetComponent<SpriteRenderer>().sprite.name
                + " \"" + GameObject.Find("MSGWND").GetComponent<Text>().text.Replace("\n", " ") + "\"";
        }
        return status;
    }
}
