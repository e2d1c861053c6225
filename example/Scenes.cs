// The host's scenes, made in code as Unity's scene files would: the objects, their fields as the
// inspector sets them, names and tags as the scripts test them, and a box collider on each
// clickable object. Art and sound are blank placeholders named after what they show.
// World: one unit is one screen pixel (960×540). Rooms are camera points 500 apart; the overlay
// (arrows, inventory, face, windows) lies under SUBCAMERA at (2000,0).
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Maps level names to the builder methods; Room is built in Room.cs.
    /// </summary>
    public static void Add()
    {
        Engine.scenes["title"] = Title;
        Engine.scenes["room"] = Room;
        Engine.scenes["end"] = End;
    }

    /// <summary>
    /// Every object gets z 0; with a null sprite no SpriteRenderer is added and shown is ignored.
    /// </summary>
    static GameObject Make(string name, float x, float y, string sprite = null, bool shown = true)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        if (sprite != null)
        {
            SpriteRenderer r = o.AddComponent<SpriteRenderer>();
            r.sprite = new Sprite(sprite);
            r.enabled = shown;
        }
        return o;
    }

    /// <summary>
    /// The sprite is always drawn; on toggles only the box collider, whose w×h size is in world
    /// units.
    /// </summary>
    static GameObject Button(string name, float x, float y, string sprite, string tag, float w = 60, float h = 60, bool on = true)
    {
        GameObject o = Make(name, x, y, sprite);
        o.tag = tag;
        BoxCollider2D box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(w, h);
        box.enabled = on;
        return o;
    }

    /// <summary>
    /// Labels have a Text and no sprite or collider.
    /// </summary>
    static Text Label(string name, float x, float y)
    {
        return Make(name, x, y).AddComponent<Text>();
    }

    /// <summary>
    /// Names are numbered from 0: Sprites("num", 10) gives num0 to num9.
    /// </summary>
    static Sprite[] Sprites(string prefix, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++) sprites[i] = new Sprite(prefix + i);
        return sprites;
    }

    /// <summary>
    /// Cameras are plain objects with a Camera component, which is how Program's Cameras finds
    /// them.
    /// </summary>
    static GameObject NewCamera(string name, float x, float y)
    {
        GameObject o = Make(name, x, y);
        o.AddComponent<Camera>();
        return o;
    }

    // 効果音：20 の音はフィールド名で
    static GameObject Sound(string name)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<AudioSource>();
        soundEffect se = o.AddComponent<soundEffect>();
        // Every public AudioClip field of soundEffect gets a clip named after that field, so new
        // clip fields are filled with no change here.
        foreach (FieldInfo f in typeof(soundEffect).GetFields())
        {
            if (f.FieldType == typeof(AudioClip)) f.SetValue(se, new AudioClip(f.Name));
        }
        return o;
    }

    static GameObject Bgm(string name, string clip)
    {
        // Each music object gets its own AudioSource and a BgmPlayer with the given clip and a
        // start volume of 0.5.
        GameObject o = new GameObject(name);
        o.AddComponent<AudioSource>();
        BgmPlayer bgm = o.AddComponent<BgmPlayer>();
        bgm.bgmClip = new AudioClip(clip);
        bgm.startVolume = 0.5f;
        return o;
    }

    // アニメーターの表：歩くと walkse，跳ぶと jumpse と THEStop
    static GameObject Player(string name, float x, float y, string sprite, GameObject se, bool jumpState)
    {
        // Walking fires walkse and jumping fires jumpse; only the ending's players also map the
        // jump state to THEStop.
        GameObject o = Make(name, x, y, sprite);
        Animator anim = o.AddComponent<Animator>();
        anim.events["walk"] = "walkse";
        anim.events["jump"] = "jumpse";
        if (jumpState) anim.states["jump"] = "THEStop";
        o.AddComponent<edanim>().SoundEffectObject = se;
        return o;
    }

    static void Title()
    {
        // ckick is handed the title camera, the player, the sound and music objects and the hidden
        // slide, bubble and black covers.
        GameObject cam = NewCamera("Main Camera", 0, 0);
        cam.tag = "MainCamera";
        Make("LOGO", 0, 80, "title_logo");
        Button("START", 0, -150, "start", "Untagged", 200, 60);
        GameObject se = Sound("SE");
        GameObject bgm = Bgm("BGM", "title_bgm");
        GameObject player = Player("player", 0, -400, "player", se, false);
        ckick c = new GameObject("ckick").AddComponent<ckick>();
        c.SoundE = se;
        c.maincam = cam.GetComponent<Camera>();
        c.player = player;
        c.SlideObject = Make("slide", 0, -300, "slide", false);
        c.hukidashi = Make("hukidashi", 60, -340, "bubble", false);
        c.BgmObject = bgm;
        c.BLACK = Make("BLACK", 0, -440, "black", false);
        c.BLACKT = Make("BLACKT", 0, 0, "black", false);
        c.BubbleSpriteOne = new Sprite("bubble_where");
        c.BubbleSpriteTwo = new Sprite("bubble_what");
        c.jumpSP = new Sprite("player_jump");
    }

    static void End()
    {
        GameObject cam = NewCamera("Main Camera", 0, 0);
        cam.tag = "MainCamera";
        // ending receives the camera object and the black, white and closing objects it shows.
        ending e = new GameObject("ending").AddComponent<ending>();
        e.maincam = cam;
        e.SE = Sound("SE");
        e.BG = Bgm("BG", "ending_bgm");
        // 選ばれたほうが (0,35) へ来る．もう一方は画面の外
        Player("PLAYER_M", 0, 600, "player_megane", e.SE, true);
        Player("PLAYER_N", 0, 600, "player", e.SE, true);
        Make("HAKASEA", -150, 40, "hakase", false);
        Make("HAKASEB", 0, 52, "hakase_video", false).AddComponent<Animator>();
        e.BLACK = Make("BLACK", 0, 0, "black", false);
        e.BLACK2 = Make("BLACK2", 0, 0, "black", false);
        e.WHITE = Make("WHITE", 0, 0, "white", false);
        e.cong = Make("cong", 0, -150, "congratulations");
        // The congratulations object carries its idle, blink and osimai sprites for
        // FadingSpriteAnimator.
        FadingSpriteAnimator cong = e.cong.AddComponent<FadingSpriteAnimator>();
        cong.IdleSprite = new Sprite("congratulations");
        cong.AltSprite = new Sprite("congratulations_blink");
        cong.osimai = new Sprite("osimai");
        e.endingrole = Make("credits", 0, -100, "credits");
        // The credits hold two pairs of music and production sprites plus hidden all-black and
        // the-end covers.
        RoleIntro role = e.endingrole.AddComponent<RoleIntro>();
        role.musicSp = new Sprite("credit_music");
        role.seisakuSp = new Sprite("credit_production");
        role.musicSpB = new Sprite("credit_music_b");
        role.seisakuSpB = new Sprite("credit_production_b");
        role.ALLBLACK = Make("ALLBLACK", 0, 0, "black", false);
        role.ALLEND = Make("ALLEND", 0, 0, "the_end", false);
        e.maker = Make("maker", 380, -240, "maker_logo");
        // niseALDTA holds a saveData of its own, since the ending scene has no ALLDATA.
        new GameObject("niseALDTA").AddComponent<saveData>();
    }
}
