using System;
using System.IO;
using UnityEngine;
using Xunit;

// エンジンは static なので，テストはひとつずつ
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// ホストのコマンドでプレイヤーのように遊ぶ
public static class Play
{
    // ; でくぎったコマンドを打って，出たものをかえす
    public static string Do(string commands)
    {
        return Capture(() =>
        {
            foreach (string command in commands.Split(';'))
            {
                if (command.Trim() != "") Host.Command(command);
            }
        });
    }

    public static string Start(string level, string commands = "")
    {
        return Capture(() => Host.Start(level)) + Do(commands);
    }

    // オープニングのおわった部屋から
    public static string Room(string commands = "")
    {
        return Start("room", "wait 200;" + commands);
    }

    public static string Status => Host.Status();
    public static string Look => Do("look");
    public static saveData Save => GameObject.Find("ALLDATA").GetComponent<saveData>();

    public static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static string Capture(Action play)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
