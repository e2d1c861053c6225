using UnityEngine;
using Xunit;

public class PuzzleTests
{
    // R1 から：コインで水をだしてひろい，R1 へもどる
    public const string Water = "click ITEM0;click LEFT;click SLOT0;click insertCoin;click JIHANBTN;click ITEM5;click RIGHT;";
    // R1 から：ニッパーではりがねをきって，はこのすずをひろい，R3 へ
    const string Bell = "click LEFT;click LEFT;click ITEM6;click LEFT;click SLOT6;click HARIGANE;click HAKO;click ITEM2;click RIGHT;";

    [Fact]
    public void Vending_machine_takes_the_coin_and_gives_water_once()
    {
        Assert.Contains("\"コインいれるのかな？\"", Play.Room("click ITEM0;click LEFT;click insertCoin"));
        Assert.Contains("\"おかね入れないとだめかなー。\"", Play.Do("click JIHANBTN"));
        Assert.Contains("\"ちゃりーん！\"", Play.Do("click SLOT0;click insertCoin"));
        Assert.Contains("SLOT0 coin_used", Play.Look);
        Assert.Contains("\"もうおかねないよー\"", Play.Do("click insertCoin"));
        string push = Play.Do("click JIHANBTN");
        Assert.Contains("♪ jihan", push);
        Assert.Contains("\"なにがでるかなー。\"", push);
        Assert.Contains("ITEM5 water", Play.Look);
        Assert.Contains("\"取り出し口をみてみよー！\"", Play.Do("click JIHANBTN"));
        Assert.Contains("\"おかねもうないよー。\"", Play.Do("click ITEM5;click JIHANBTN"));
    }

    [Fact]
    public void Watered_plant_grows_and_the_cat_jumps_out()
    {
        Play.Room(Water + "click UEKI;wait 10");
        Assert.Contains("ZOOMTEXT \"土がはいってる！・・・かわいてるー。\"", Play.Look);
        Assert.Matches("state 7 \\S+ \"じゃばー\"", Play.Do("click;wait 10;click SLOT5;click UEKI"));
        Assert.Matches("state 8 \\S+ \"そだった！\"", Play.Do("wait 121"));
        Assert.Contains("UEKI pot_c", Play.Look);
        Assert.Matches("state 0 \\S+ \"あ！\"", Play.Do("click;wait 70"));
        Assert.Contains("MOHUNEKO mohu_surprised", Play.Look);
        Assert.Contains("\"へんなのだー\"", Play.Do("click UEKI"));
        Assert.Contains("\"びっくりもふもふー\"", Play.Do("click MOHUNEKO"));
        Assert.Contains("\"おはながさいてる！\"", Play.Do("click FLOWER"));
    }

    [Fact]
    public void Spanner_opens_the_plate_and_the_cat_toy_gets_the_key_from_the_hole()
    {
        Assert.Contains("\"ねじどまってるなー\"", Play.Room("click TEPPAN"));
        Assert.Contains("\"ぱかっ\"", Play.Do("click ITEM1;click SLOT1;click TEPPAN"));
        Assert.DoesNotContain("TEPPAN", Play.Look);
        Assert.Contains("\"中になにかいるー！\"", Play.Do("click ANA"));
        Play.Do("click LEFT;click EAWASE;click EAWASE;click CHK;click RIGHT;click SLOT3");
        Assert.Contains("\"なんかでてきたー！\"", Play.Do("click ANA"));
        Assert.Contains("SLOT3 cattoy_used", Play.Look);
        Assert.Contains("\"かぎだー\"", Play.Do("click ANA"));
        Assert.Contains("SLOT8 key", Play.Look);
        Assert.Contains("\"ねこかなー？\"", Play.Do("click ANA"));
    }

    [Fact]
    public void Picture_dial_stops_on_the_answer_and_frees_the_cat_toy()
    {
        Play.Room("click LEFT;click CHK;wait 10");
        Assert.Contains("ZOOMTEXT \"暗号かなー？\"", Play.Look);
        Assert.Contains("\"かわる！\"", Play.Do("click;wait 10;click EAWASE"));
        Assert.Contains("EAWASE picture_dog", Play.Look);
        Play.Do("click EAWASE");
        Assert.Equal(2, Play.Save.eawase);
        Assert.Contains("\"かわんなくなっちゃったー\"", Play.Do("click EAWASE"));
        Assert.Contains("EAWASE picture_fish", Play.Look);
        Assert.Contains("\"ねこじゃらしー！\"", Play.Do("click CHK"));
        Assert.Contains("SLOT3 cattoy", Play.Look);
        Assert.Contains("\"からっぽ！\"", Play.Do("click CHK"));
    }

    [Fact]
    public void Cutters_cut_the_wire_and_the_box_opens_on_the_bell()
    {
        Play.Room("click LEFT;click LEFT;click ITEM6;click LEFT");
        Assert.Contains("\"はりがねでしばってあるー\"", Play.Do("click HAKO"));
        Assert.Contains("\"はりがねでがっちりー。\"", Play.Do("click HARIGANE"));
        Assert.Contains("\"ちょきーん！\"", Play.Do("click SLOT6;click HARIGANE"));
        Assert.DoesNotContain("♪", Play.Do("click HARIGANE"));
        Assert.Contains("\"あけちゃうよー\"", Play.Do("click HAKO"));
        string look = Play.Look;
        Assert.Contains("HARIGANE wire_cut", look);
        Assert.Contains("HAKO box_open", look);
        Assert.Contains("ITEM2 bell", look);
        Assert.Contains("\"ねこいれ？\"", Play.Do("click HAKO"));
    }

    [Fact]
    public void Bell_in_the_hole_opens_the_passage_to_the_nook()
    {
        Play.Room(Bell);
        Assert.Contains("\"ちっちゃい穴。\"", Play.Do("click SUZUCHK"));
        Assert.Contains("camera (48,-1500)", Play.Do("click PASSAGE"));
        Assert.Contains("くっついた！ うごいた！", Play.Do("click SLOT2;click SUZUCHK"));
        string look = Play.Look;
        Assert.Contains("SUZUCHK bell_set", look);
        Assert.Contains("SUZUFACE cat_face_bell", look);
        Assert.Contains("PASSAGE passage_open", look);
        Assert.Contains("\"りんりん♪\"", Play.Do("click SUZUCHK"));
        Assert.Contains("camera (48,-2400)", Play.Do("click PASSAGE"));
    }

    [Fact]
    public void Plug_and_remote_turn_on_the_monitor_and_play_the_professor()
    {
        Play.Room("click RIGHT");
        Assert.Contains("\"おふ！\"", Play.Do("click monitorLight"));
        Assert.Contains("\"スイッチじゃないっぽい。\"", Play.Do("click monitorRimoCon"));
        Assert.Contains("\"ぐさっ！\"", Play.Do("click conPLUG"));
        Assert.DoesNotContain("♪", Play.Do("click conPLUG"));
        Assert.Contains("\"すたんばーい！\"", Play.Do("click monitorLight"));
        Assert.Contains("\"無反応！！\"", Play.Do("click monitorRimoCon"));
        Assert.Matches("state 6 \\S+ \"ついた！\"", Play.Do("click ITEM4;click SLOT4;click monitorRimoCon"));
        Assert.Contains("monitor monitor_logo", Play.Look);
        Assert.Contains("camera (535,-1000)", Play.Do("click;click;click"));
        Assert.Contains("HAKASEMSG \"ふははははー\"", Play.Look);
        Assert.Contains("camera (48,-1000) state 0", Play.Do("click;click;click;click;click;click;click;click"));
        Assert.True(Play.Save.monitor_end);
        Assert.Equal(2, Play.Save.video);
        Assert.Contains("\"おん！\"", Play.Do("click monitorLight"));
        Assert.Contains("\"もー反応しないや\"", Play.Do("click monitorRimoCon"));
    }

    [Fact]
    public void Key_moves_the_stone_and_six_one_zero_opens_the_stone_cat()
    {
        Play.Room(Bell + "click SLOT2;click SUZUCHK;click PASSAGE");
        Assert.Contains("\"鍵穴かなー？\"", Play.Do("click KEYHOLE"));
        Play.Save.item[8] = 1;
        Play.Get<useItem>("SLOT8").itemStateCheck();
        Assert.Matches("state 9 \\S+ \"かちゃっ\"", Play.Do("click SLOT8;click KEYHOLE"));
        Assert.Contains("\"なんのおとー？\"", Play.Do("wait 50"));
        Assert.Equal(100, Play.Get<Transform>("STONE").position.x);
        Assert.Contains("\"鍵刺さったなー\"", Play.Do("click KEYHOLE"));

        // ダイヤルは 9 のつぎが 0
        Assert.Contains("\"ぽちっ。\"", Play.Do("click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3;click DIAL3"));
        Assert.Contains("DIAL3 num0", Play.Look);
        Assert.Contains("\"まちがったー\"", Play.Do("click DIAL1;click DIAL1;click DIAL1;click DIAL1;click DIAL1;click DIAL2;click SW"));
        Assert.Contains("\"あたった！\"", Play.Do("click DIAL1;click SW"));
        Assert.Contains("ITEM10 prize", Play.Look);
        Assert.Equal(1, Play.Save.nekoishiPass);
        Play.Do("click DIAL1");
        Assert.Contains("DIAL1 num6", Play.Look);
    }

    [Fact]
    public void Card_and_password_raise_the_prison()
    {
        Assert.Contains("\"カードリーダー？\"", Play.Room("click LEFT;click y_book;wait 10;click;wait 10;click LEFT;click CARDREADER"));
        Assert.Matches("state 5 \\S+ \"ぴっ！\"", Play.Do("click SLOT7;click CARDREADER"));
        Assert.Contains("camera (47,-1763) state 0", Play.Do("click"));
        Assert.Equal(1, Play.Save.nomove);
        Assert.Contains("camera (48,0)", Play.Do("click PASSBACK;click RIGHT;click LEFT"));
        Assert.Matches("camera \\(47,-1763\\) state 0 \\S+ \"パスワードかー\"", Play.Do("click CARDREADER"));
        Assert.Equal(1, Play.Save.nomove);
        Play.Do("click KEY1;click KEY2;click KEY3");
        Assert.Contains("PASSDISP \"123\"", Play.Look);
        Play.Do("click KEY4");
        Assert.DoesNotContain("PASSDISP", Play.Look);
        Assert.Contains("camera (48,-1500) state 4", Play.Do("click KEY0;click KEY4;click KEY1;click KEY3"));
        Assert.Equal(0, Play.Save.nomove);
        Assert.Contains("\"あいた！\"", Play.Do("wait 50"));
        Assert.Equal(-1280, Play.Get<Transform>("PRISON").position.y);
        Play.Do("click CARDREADER;wait 10");
        Assert.Contains("ZOOMTEXT \"６ってなんだろ？\"", Play.Look);
    }
}
