// The host's "room" scene (see Scenes.cs). Camera points: R0 (48,0), R1 (48,-500) where a game
// starts, R2 (48,-1000), R3 (48,-1500), the password view (47,-1763), the monitor view
// (535,-1000), the nook (48,-2400) and the shelf close up (48,-3000). Room objects keep to the
// middle of their view, clear of the overlay's arrows, inventory and face, and of the
// neighbouring views.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Shared ALLDATA object; Item and Move copy it into their components, so Room creates it
    /// before either is called.
    /// </summary>
    static GameObject alldata;
    /// <summary>
    /// Inventory slot objects indexed by item id; Item links slots[id], so the slots are built
    /// before the first Item call.
    /// </summary>
    static GameObject[] slots;

    // アイテム id 0〜10 の絵と，インベントリでのコメント
    static readonly string[] items = { "coin", "spanner", "bell", "cattoy", "remote", "water", "cutters", "card", "key", "glasses", "prize" };
    /// <summary>
    /// comments[i] belongs to items[i]; both hold 11 entries, one per slot, and the card's text
    /// carries the same digits as the keypad password.
    /// </summary>
    static readonly string[] comments = { "コインだー", "スパナー", "すずー", "ねこじゃらし！", "リモコンだー", "おみずー", "ニッパー！",
        "カードだ．うらに「0413」ってかいてある", "かぎー", "メガネー", "ねこいしのおたから" };

    /// <summary>
    /// A 40×40 _mapItem button showing items[id] with its slot linked; for example id 0 shows coin
    /// and links SLOT0.
    /// </summary>
    static mapItem Item(string name, float x, float y, int id, string line)
    {
        mapItem m = Button(name, x, y, items[id], "_mapItem", 40, 40).AddComponent<mapItem>();
        m.itemId = id;
        m.ItemSprite = new Sprite("empty_frame");
        m.itemstring = line;
        m.facetype = 1;
        m.alldata = alldata;
        m.useitemObj = slots[id];
        return m;
    }

    /// <summary>
    /// A 60×60 _mapEvent button by default; on set to false turns only the collider off, and the
    /// sprite is still drawn.
    /// </summary>
    static GameObject Event(string name, float x, float y, string sprite, float w = 60, float h = 60, bool on = true)
    {
        return Button(name, x, y, sprite, "_mapEvent", w, h, on);
    }

    /// <summary>
    /// Returns the component so callers can set more fields on it, as the yellow book does.
    /// </summary>
    static mapEvent Says(GameObject o, string line, int face)
    {
        mapEvent e = o.AddComponent<mapEvent>();
        e.eventstring = line;
        e.facetype = face;
        return e;
    }

    /// <summary>
    /// A 60×60 _moveBTN whose posX and posY hold a room camera point, such as (48,-3000) for the
    /// shelf; with a null sprite it is a bare collider.
    /// </summary>
    static moveDirect Move(string name, float x, float y, string sprite, int toX, int toY)
    {
        moveDirect m = Button(name, x, y, sprite, "_moveBTN", 60, 60).AddComponent<moveDirect>();
        m.ALLDATA = alldata;
        m.posX = toX;
        m.posY = toY;
        return m;
    }

    static void Room()
    {
        // ALLDATA comes first since nearly every component below keeps it; the glasses component's
        // door and bookshelf fields are filled in further down.
        alldata = new GameObject("ALLDATA");
        alldata.AddComponent<saveData>();
        meganeChange glasses = alldata.AddComponent<meganeChange>();
        glasses.alldata = alldata;
        GameObject cam = NewCamera("Main Camera", 48, -500);
        cam.tag = "MainCamera";
        cam.AddComponent<moveCamera>();
        NewCamera("SUBCAMERA", 2000, 0);

        // SUBCAMERA の重ね絵：矢印，インベントリ，カーソル，顔，メッセージ，ズーム，ヘルプ，黒と白
        for (int d = 0; d < 2; d++)
        {
            // d 0 makes LEFT at 1550 and d 1 makes RIGHT at 2450, 450 either side of the overlay
            // centre and inside its 960-pixel width.
            moveArrow arrow = Button(d == 0 ? "LEFT" : "RIGHT", d == 0 ? 1550 : 2450, 0, d == 0 ? "arrow_left" : "arrow_right", "_moveArrow", 40, 80).AddComponent<moveArrow>();
            arrow.Direction = d;
            arrow.allDate = alldata;
        }
        slots = new GameObject[11];
        for (int i = 0; i < slots.Length; i++)
        {
            // Slots run along y 240 from x 1700 to 2200 in steps of 50; slot 5, for instance, uses
            // water, water_used and water_zoom.
            slots[i] = Button("SLOT" + i, 1700 + 50 * i, 240, "slot", "_useItem", 44, 44);
            useItem slot = slots[i].AddComponent<useItem>();
            slot.itemId = i;
            slot.emptySp = new Sprite("slot");
            slot.setItemSp = new Sprite(items[i]);
            slot.usedItemSp = new Sprite(items[i] + "_used");
            slot.facepaturn = 1;
            slot.itemWndSp = new Sprite(items[i] + "_zoom");
            slot.itemComment = comments[i];
        }
        // The cursor starts hidden over SLOT0.
        GameObject cursor = Make("CURSOR", 1700, 240, "cursor", false);
        // Button adds no renderer for a null sprite, so one is added here for faceChar to draw
        // through.
        GameObject face = Button("FACE", 1600, -210, null, "char", 100, 100);
        face.AddComponent<SpriteRenderer>();
        faceChar fc = face.AddComponent<faceChar>();
        // Twelve sprites per set, face0 to face11 and megane_face0 to megane_face11, so face
        // numbers must stay within 0 to 11.
        fc.faceSp = Sprites("face", 12);
        fc.meganeFaceSp = Sprites("megane_face", 12);
        GameObject msg = Make("MSGWND", 2050, -220);
        // msgWnd and Status read the same Text on MSGWND.
        msg.AddComponent<msgWnd>().msg = msg.AddComponent<Text>();
        GameObject zoom = Make("ZOOMWND", 2000, 20, "zoom_window", false);
        itemWnd wnd = zoom.AddComponent<itemWnd>();
        // The zoom picture starts hidden and the caption is a bare Text, both at the zoom window's
        // centre line.
        wnd.zoomObj = Make("ZOOMPIC", 2000, 40, "zoom", false);
        wnd.comment = Label("ZOOMTEXT", 2000, -90);
        helpBtn help = Button("HELPBTN", 2420, 240, "help", "HELPBTN", 60, 40).AddComponent<helpBtn>();
        // HELPSCR is an 800×400 button at the overlay centre, under the same camera as the arrows
        // and slots.
        help.helpScr = Button("HELPSCR", 2000, 0, "help_screen", "Untagged", 800, 400);
        help.back = new Sprite("help_back");
        help.help = new Sprite("help");

        // clickChk gets the main camera object and every overlay piece it uses; BLACKCOVER and
        // WHITE start hidden over the whole overlay.
        clickChk chk = new GameObject("clickChk").AddComponent<clickChk>();
        chk.cam = cam;
        chk.alldata = alldata;
        chk.itemCur = cursor;
        chk.itemWnd = zoom;
        chk.faceChar = face;
        chk.msgWnd = msg;
        chk.black = Make("BLACKCOVER", 2000, 0, "black", false);
        chk.WHITE = Make("WHITE", 2000, 0, "white", false);
        chk.SE = Sound("SE");
        chk.SE_second = Sound("SE_second");
        chk.bgm = Bgm("BGM", "room_bgm");

        // R0：自販機，絵合わせ，黄色い本，出口
        Event("insertCoin", -250, 60, "coin_slot").AddComponent<jihan>().alldata = alldata;
        // The water item starts hidden with its collider off; pushJihanSw turns both on.
        jihanBtn jb = Event("JIHANBTN", -250, -20, "vending_button").AddComponent<jihanBtn>();
        jb.alldata = alldata;
        jb.mizuObj = Item("ITEM5", -250, -100, 5, "おみずでたー！").gameObject;
        jb.mizuObj.GetComponent<SpriteRenderer>().enabled = false;
        jb.mizuObj.GetComponent<BoxCollider2D>().enabled = false;
        // The answer panel is tied to SLOT3, the cattoy slot it fills.
        eawaseAn an = Event("CHK", 0, 120, "code_panel").AddComponent<eawaseAn>();
        an.alldata = alldata;
        an.useitemObj = slots[3];
        an.zoomupSp = new Sprite("code_fish");
        // The dial starts on picture_cat, index 0 as in eawase; answer 2 is picture_fish, reached
        // after two pushes and matching the code_fish zoom.
        eawase dial = Button("EAWASE", 0, 20, "picture_cat", "_eawase").AddComponent<eawase>();
        dial.alldata = alldata;
        dial.eawaseSp = new[] { new Sprite("picture_cat"), new Sprite("picture_dog"), new Sprite("picture_fish"), new Sprite("picture_bird") };
        dial.answer = 2;
        // The book is one object with both a mapEvent and a mapItem for the card (id 7), set up by
        // hand since Item would make a second object.
        GameObject book = Event("y_book", 150, 120, "yellow_book", 40, 60);
        Says(book, "本になにかはさまってる！", 2).rope = 1;
        book.GetComponent<mapEvent>().itemWndSp = new Sprite("yellow_book_zoom");
        mapItem card = book.AddComponent<mapItem>();
        card.itemId = 7;
        card.itemstring = "カードをみつけた！";
        card.facetype = 1;
        card.alldata = alldata;
        card.useitemObj = slots[7];
        // The exit and the door share (330,30); the exit's collider starts off so only the door
        // takes clicks, and the door button holds both objects.
        deguchi exit = Event("DEGUCHI", 330, 30, "exit", 120, 200, false).AddComponent<deguchi>();
        exit.alldata = alldata;
        exit.openSp = new Sprite("exit_open");
        GameObject door = Event("DOOR", 330, 30, "door", 120, 200);
        Says(door, "", 2);
        openDoorBTN db = Event("doorbtn", 180, -60, "lamp_red", 40, 40).AddComponent<openDoorBTN>();
        db.alldata = alldata;
        db.deguchiObj = exit.gameObject;
        db.closeDoorObj = door;
        db.blueSp = new Sprite("lamp_blue");
        db.closeMsg = "あかないー";
        db.meganeCloseMsg = "あかないー．ボタンがあるっぽい？";
        glasses.autodoorBTN = db.gameObject;

        // R1：植木ともふねこ，てっぱんと穴，コインとスパナ，本棚，テスト
        GameObject mohu = Event("MOHUNEKO", 41, -530, "mohu", 60, 50);
        // The flower's collider starts off; PottedPlant holds it as hana.
        GameObject flower = Button("FLOWER", 150, -560, "flower", "_msgSeFace", 50, 50, false);
        faceMsgSe fm = flower.AddComponent<faceMsgSe>();
        fm.se = 1;
        fm.face = 6;
        fm.msg = "おはながさいてる！";
        // The pot starts on pot_a, the first of its three growth sprites.
        PottedPlant pot = Event("UEKI", 41, -610, "pot_a", 100, 80).AddComponent<PottedPlant>();
        pot.alldata = alldata;
        pot.MohuObject = mohu;
        pot.hana = flower;
        pot.GrowthSpriteA = new Sprite("pot_a");
        pot.GrowthSpriteB = new Sprite("pot_b");
        pot.GrowthSpriteC = new Sprite("pot_c");
        pot.zoomupSp = new Sprite("pot_zoom");
        pot.SurprisedSprite = new Sprite("mohu_surprised");
        // The hole lies under the plate at (-200,-600) with its collider off; teppan keeps it as
        // AnaObject.
        anaNeco ana = Event("ANA", -200, -600, "hole", 80, 80, false).AddComponent<anaNeco>();
        ana.alldata = alldata;
        ana.useitemObj = slots[8];
        teppan plate = Event("TEPPAN", -200, -600, "plate", 80, 80).AddComponent<teppan>();
        plate.alldata = alldata;
        plate.AnaObject = ana.gameObject;
        Item("ITEM0", 300, -620, 0, "コインだー！");
        Item("ITEM1", 300, -520, 1, "スパナだー！");
        // Two objects share the bookshelf's spot: b_book1 gives a message, and b_book2 is a
        // spriteless move to the shelf view whose collider is widened to the shelf's 80×100.
        glasses.b_book1 = Says(Event("b_book1", -300, -400, "bookshelf", 80, 100), "本がいっぱい．", 1).gameObject;
        glasses.b_book2 = Move("b_book2", -300, -400, null, 48, -3000).gameObject;
        glasses.b_book2.GetComponent<BoxCollider2D>().size = new Vector2(80, 100);
        glasses.b_book2.GetComponent<moveDirect>().moverimit = 1;
        // TESTOBJ writes the save data to the log through dba.
        Event("TESTOBJ", 400, -330, "test", 40, 40).AddComponent<dba>().alldata = alldata;

        // 本棚のアップ：R1 の視点で，もどる道は R1 へ
        Make("SHELF", 48, -3000, "bookshelf_zoom");
        Move("SHELFBACK", 400, -3100, "arrow_back", 48, -500);

        // R2：小さいモニター，リモコンうけ，ランプ，コンセント，はこ．モニターの画面は別の視点
        smallMonitor small = Event("monitor", -250, -860, "monitor_off", 120, 90).AddComponent<smallMonitor>();
        // The small monitor starts on monitor_off, the same sprite as its off field.
        small.alldata = alldata;
        small.off = new Sprite("monitor_off");
        small.logo = new Sprite("monitor_logo");
        small.offStr = "モニターだー．まっくら．";
        small.logoonStr = "なんかのロゴ．．．";
        Event("monitorRimoCon", -130, -840, "sensor", 40, 40).AddComponent<rimocon>().monitorObj = small.gameObject;
        Event("monitorLight", -130, -900, "lamp", 30, 30).AddComponent<monitorDengen>().alldata = alldata;
        concent plug = Event("conPLUG", -300, -1100, "outlet", 50, 50).AddComponent<concent>();
        plug.alldata = alldata;
        plug.plugSp = new Sprite("outlet_plugged");
        Item("ITEM4", -200, -1100, 4, "リモコンだー！");
        // The wire lies over the box; cutting it swaps in wire_cut.
        harigane wire = Event("HARIGANE", -80, -990, "wire", 100, 30).AddComponent<harigane>();
        wire.alldata = alldata;
        wire.cutSp = new Sprite("wire_cut");
        // The box carries the wire message and the hako lid; the bell (ITEM2) starts hidden with
        // its collider off until onBronze.
        GameObject box = Event("HAKO", -80, -1060, "box", 100, 80);
        Says(box, "はりがねでしばってあるー", 2);
        hako boxLid = box.AddComponent<hako>();
        boxLid.openSp = new Sprite("box_open");
        boxLid.bronzeObj = Item("ITEM2", -20, -1130, 2, "すずだー！").gameObject;
        boxLid.bronzeObj.GetComponent<SpriteRenderer>().enabled = false;
        boxLid.bronzeObj.GetComponent<BoxCollider2D>().enabled = false;
        // The big monitor belongs to the monitor view (535,-1000) and has no collider, so it takes
        // no clicks.
        monitor big = Make("monitorBig", 780, -980, "monitor_big").AddComponent<monitor>();
        big.hakaseSp = new[] { new Sprite("hakase_noise"), new Sprite("hakase"), new Sprite("hakase_laugh"), new Sprite("hakase_gone") };
        big.hakaseMsg = Label("HAKASEMSG", 780, -1120);

        // R3：カードリーダーとおり，ニッパー，メガネ，すずの穴とねこの顔，奥への通り道
        cardReader reader = Event("CARDREADER", -250, -1350, "card_reader", 60, 80).AddComponent<cardReader>();
        reader.alldata = alldata;
        // The bars start at (-100,-1480); movePrison's 50 steps of 4 lift them 200, to y -1280.
        reader.prisonObj = Make("PRISON", -100, -1480, "prison");
        reader.zoomupSp = new Sprite("reader_six");
        Item("ITEM6", 100, -1330, 6, "ニッパーだー！");
        Item("MEGANE", 200, -1330, 9, "メガネだー！");
        // The bell marker's sprite starts hidden while its collider stays on.
        BellChecker bell = Event("SUZUCHK", 0, -1420, "bell_set", 40, 40).AddComponent<BellChecker>();
        bell.GetComponent<SpriteRenderer>().enabled = false;
        bell.alldata = alldata;
        spChanger catFace = Make("SUZUFACE", 0, -1350, "cat_face").AddComponent<spChanger>();
        catFace.FirstSprite = new Sprite("cat_face");
        catFace.SecondSprite = new Sprite("cat_face_bell");
        bell.faceobj = catFace.gameObject;
        // The passage leads to the nook (48,-2400); posX2 and posY2 hold R3's point.
        moveDirect passage = Move("PASSAGE", 350, -1400, "passage", 48, -2400);
        passage.sprite = new Sprite("passage_open");
        passage.moveId = 1;
        passage.posX2 = 48;
        passage.posY2 = -1500;
        bell.passobj = passage.gameObject;

        // パスワードの視点：0〜9 のボタンと表示，R3 へもどる道
        Text code = Label("PASSDISP", 47, -1790);
        // Keys sit at x -178 to 272 in steps of 50, centred on 47 like the password view, and all
        // append to the one PASSDISP label.
        for (int i = 0; i < 10; i++)
        {
            cardNumBtn key = Button("KEY" + i, -178 + 50 * i, -1850, "key" + i, "_cardNumBtn", 44, 44).AddComponent<cardNumBtn>();
            key.num = i;
            key.password = "0413";
            key.passDisp = code;
        }
        Move("PASSBACK", 400, -1900, "arrow_back", 48, -1500);

        // 奥：鍵穴とずれる石，ねこいしのダイヤルとおたから，もどる道
        keyhole hole = Event("KEYHOLE", -250, -2300, "keyhole", 40, 40).AddComponent<keyhole>();
        hole.alldata = alldata;
        // The stone starts at (0,-2460); moveNekoishi's 50 steps of 2 shift it 100, to x 100.
        hole.nekoishiObj = Make("STONE", 0, -2460, "stone");
        nekoIshiMgr cat = Button("SW", 0, -2350, "stone_cat", "_ishiNecoBTN", 100, 100).AddComponent<nekoIshiMgr>();
        cat.alldata = alldata;
        cat.openSP = new Sprite("stone_cat_open");
        GameObject[] dials = new GameObject[3];
        // DIAL1 to DIAL3 sit at x 150, 210 and 270 and start on num0, matching dispNum's starting
        // value 0.
        for (int k = 0; k < dials.Length; k++)
        {
            dials[k] = Button("DIAL" + (k + 1), 150 + 60 * k, -2300, "num0", "_ishiNecoBTN", 40, 40);
            dials[k].AddComponent<dispNum>().numSp = Sprites("num", 10);
        }
        cat.Num1 = dials[0];
        cat.Num2 = dials[1];
        cat.Num3 = dials[2];
        // The treasure starts fully off (component, sprite and collider), and nekoIshiMgr holds it
        // as openOBJ.
        mapItem prize = Item("ITEM10", 0, -2250, 10, "ねこいしのおたからだー！");
        prize.enabled = false;
        prize.GetComponent<SpriteRenderer>().enabled = false;
        prize.GetComponent<BoxCollider2D>().enabled = false;
        cat.openOBJ = prize.gameObject;
        // The way back to R3 carries two pairs of message and face.
        moveDirect back = Move("BACK", 400, -2500, "arrow_back", 48, -1500);
        back.messageFlag = 1;
        back.movemsg = "ねこいし．．．なにかありそう．";
        back.moveface = 2;
        back.movemsg2 = "ねこいしあいたー！";
        back.moveface2 = 1;
    }
}
