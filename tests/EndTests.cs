using UnityEngine;
using Xunit;

public class EndTests
{
    // R1 から
    const string Glasses = "wait 200;click LEFT;click LEFT;click MEGANE;click LEFT;";
    const string Video = "click conPLUG;click ITEM4;click SLOT4;click monitorRimoCon;click;click;click;click;click;click;click;click;click;click;click;";
    const string Out = "click RIGHT;click RIGHT;click doorbtn;click DEGUCHI;click DEGUCHI;";

    [Fact]
    public void Door_button_opens_the_way_out_and_the_exit_loads_the_end_scene()
    {
        Assert.Contains("\"あかないー\"", Play.Room("click LEFT;click DEGUCHI"));
        string push = Play.Do("click doorbtn");
        Assert.Contains("♪ RumbleSound", push);
        Assert.Contains("\"ぽちっ！\"", push);
        Assert.Contains("doorbtn lamp_blue", Play.Look);
        Assert.DoesNotContain("DOOR door", Play.Look);
        Assert.Contains("\"あいたー！\"", Play.Do("click DEGUCHI"));
        Assert.Contains("DEGUCHI exit_open", Play.Look);
        Assert.Contains("state 12", Play.Do("click DEGUCHI;wait 50"));
        Assert.Contains("WHITE white", Play.Look);
        Assert.StartsWith("[end]", Play.Do("wait 52").Trim());
        Assert.NotNull(GameObject.Find("ALLDATA"));
        Assert.NotNull(GameObject.Find("niseALDTA"));
    }

    [Fact]
    public void Exit_fades_to_white_after_a_click_left_the_scratch_value_set()
    {
        Play.Room(PuzzleTests.Water + "click SLOT5;click UEKI;wait 125;click;wait 70;click FLOWER;click LEFT;click doorbtn;click DEGUCHI;click DEGUCHI;wait 50");
        Assert.Contains("WHITE white", Play.Look);
    }

    [Theory]
    [InlineData("end", "", "PLAYER_N player|HAKASEA hakase|cong osimai", "ALLEND")]
    [InlineData("room", Glasses + Out, "HAKASEA hakase|cong osimai", "PLAYER_")]
    [InlineData("room", "wait 200;click RIGHT;" + Video + Out, "HAKASEB hakase_video|cong osimai", "PLAYER_")]
    [InlineData("room", Glasses + Video + Out, "PLAYER_M player_megane|HAKASEB hakase_video|ALLBLACK black|ALLEND the_end", "cong")]
    public void Glasses_and_video_choose_the_ending(string level, string play, string shown, string hidden)
    {
        Play.Start(level, play);
        string ending = Play.Do("wait 1700");
        Assert.Contains("♪ moveSE", ending);
        Assert.Contains("♪ jumpSE", ending);
        string look = Play.Look;
        foreach (string line in shown.Split('|')) Assert.Contains(line, look);
        Assert.DoesNotContain(hidden, look);
    }

    [Fact]
    public void A_used_remote_in_the_save_data_chooses_the_video_ending()
    {
        Play.Room();
        Play.Save.item[4] = 2;
        Play.Do("click RIGHT;" + Out + "wait 1700");
        Assert.Contains("HAKASEB hakase_video", Play.Look);
    }
}
