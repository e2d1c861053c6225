/*
 * Runs the title sequence as a state machine that advances at most one step per Update. The steps
 * are: wait for a click on the START collider, fade BLACKT in, move the camera behind the covered
 * screen, fade BLACK out, walk the player, pause, slide SlideObject down, show the jump sprite,
 * then fade to black and load "room". The helpers share the cashint, cashint2 and cashfloat
 * fields. Each helper returns true on the frame its step ends and resets cashint to 0, so the next
 * step's first-call setup runs.
 */
using UnityEngine;

public class ckick : MonoBehaviour
{
    public GameObject SoundE;
    public Camera maincam;
    public GameObject player;
    public GameObject SlideObject;
    public GameObject hukidashi;
    public GameObject BgmObject;
    public GameObject BLACK;
    public GameObject BLACKT;
    public Sprite BubbleSpriteOne;
    public Sprite BubbleSpriteTwo;
    public Sprite jumpSP;

    /// <summary>
    /// Index of the current step, 0 to 7, moved forward only by state++.
    /// </summary>
    private int state;
    /// <summary>
    /// Doubles as a "first call done" marker for the helpers and as a frame counter in step 4 and
    /// in jumpplayer.
    /// </summary>
    public int cashint;
    public int cashint2;
    public float cashfloat;

    void Awake()
    {
        // With 60 frames per second, 0.01 alpha per frame makes each fade last about 100 frames,
        // and step 4's 40 frames last about two thirds of a second.
        Application.targetFrameRate = 60;
    }

    void Start()
    {
        cashint = 0;
        cashint2 = 0;
        state = 0;
        cashfloat = 0;
    }


    // Update is called once per frame
    void Update()
    {
        switch (state)
        {
            case 0://スタートボタン押したらずーむ状態へ
                if (Input.GetMouseButtonDown(0))
                {
                    // Converts the mouse screen point to world space and takes the 2D collider
                    // there. Only a collider named exactly START advances the sequence.
                    Collider2D col = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
                    if (col != null && col.name == "START")
                    {
                        SoundE.GetComponent<soundEffect>().startSe(1);
                        state++;
                        cashint = 0;
                    }
                }

                break;


            case 1: //ふぇーどふぉーん用意
                        if (fadeout())
                        {
                            // The camera jumps while BLACK has just been made opaque by fadeout,
                            // so the move is hidden. The camera's z is kept.
                            maincam.transform.position = new Vector3(0, -440, maincam.transform.position.z);
                           
                            state++;
                        }
                         
                break;
            case 2://　ふぇーどいん用意
                if (fadein())
                {
                    player.GetComponent<Animator>().SetTrigger("walk");
                    BgmObject.GetComponent<BgmPlayer>().musicstart();
                    state++;
                }


                break;
            case 3://プレイヤー歩くフレーム



                if (moveplayer())
                {
                    state++;
                }

                break;
            case 4://たてふ
                // fadein left cashint at 0, so this step counts 1 to 40 before moving on and
                // resets the counter for moveplayer2.
                cashint++;
                if (cashint == 40)
                {
                    state++;
                    cashint = 0;
                }


                break;


            case 5://フレーム

                if (moveplayer2())
                {
                    // After fadein, cashfloat is 0, so BLACK is enabled but fully transparent,
                    // ready for step 7 to raise its alpha.
                    BLACK.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
                    BLACK.GetComponent<SpriteRenderer>().enabled = true;
                    state++;
                }

                break;

            case 6://フレーム

                if (jumpplayer())
                {



                    state++;
                }

                break;

            case 7://ロゴだして　ロゴが暗転して遷移


                // musicstop is called on every frame of this step, not only once.
                BgmObject.GetComponent<BgmPlayer>().musicstop();

                BLACK.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
                // Alpha climbs from 0 by 0.01 per frame; once it passes 1 (about 100 frames), the
                // room scene is loaded.
                cashfloat = cashfloat + 0.01f;
                if (cashfloat > 1)
                {
                    BgmObject.GetComponent<BgmPlayer>().musicstop();
                    Application.LoadLevel("room");
                }
                break;


        }



    }


    private bool moveplayer()
    {




        // The player moves down 0.5 units per frame until y drops below -425, so the step's length
        // depends on the player's starting y.
        player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y - 0.5f, player.transform.position.z);

        if (player.transform.position.y < -425)
        {
            SoundE.GetComponent<soundEffect>().startSe(2);
            hukidashi.GetComponent<SpriteRenderer>().sprite = BubbleSpriteOne;
            hukidashi.GetComponent<SpriteRenderer>().enabled = true;
            player.GetComponent<Animator>().SetTrigger("stop_pl");

            return true;
        }
        return false;
    }
    private bool moveplayer2()
    {//鶴の動き

        // Runs only on the first call of this step: it shows SlideObject, plays sound 3 and marks
        // the setup as done.
        if (cashint == 0)
        {
            SlideObject.GetComponent<SpriteRenderer>().enabled = true;
            SoundE.GetComponent<soundEffect>().startSe(3);
            cashint = 1;
        }



        // SlideObject moves down 4 units per frame until y is below -430.
        SlideObject.transform.position = new Vector3(SlideObject.transform.position.x, SlideObject.transform.position.y - 4f, SlideObject.transform.position.z);

        if (SlideObject.transform.position.y < -430)
        {
            SoundE.GetComponent<soundEffect>().startSe(2);
            hukidashi.GetComponent<SpriteRenderer>().sprite = BubbleSpriteTwo;
            hukidashi.GetComponent<SpriteRenderer>().enabled = true;
            cashint = 0;
         

            return true;
        }
        return false;
    }


    /// <summary>
    /// cashint starts at 0 after moveplayer2. The 61st call pushes it past 60, which plays sound
    /// 14, sets the jump sprite, raises cashint2 to 1 and returns true on that same call.
    /// </summary>
    private bool jumpplayer()
    {
        cashint++;
        if (cashint > 60)
        {
            cashint = 0;
            SoundE.GetComponent<soundEffect>().startSe(14);
            player.GetComponent<SpriteRenderer>().sprite = jumpSP;
            cashint2++;
        }

        if (cashint2 == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Alpha is applied before it is raised, so the first frame draws 0. After about 101 increments
    /// it exceeds 1 and is clamped. BLACK is then made opaque so that fadein starts from a covered
    /// screen.
    /// </summary>
    private bool fadeout()
    {
        if (cashint == 0)
        {
            cashfloat = 0;
            BLACKT.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
            BLACKT.GetComponent<SpriteRenderer>().enabled = true;
            cashint = 1;
        }
        BLACKT.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
        cashfloat = cashfloat + 0.01f;
        if (cashfloat > 1)
        {
            cashfloat = 1;
            cashint = 0;

            BLACK.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
            BLACK.GetComponent<SpriteRenderer>().enabled = true;
            return true;
        }
        return false;
    }


    /// <summary>
    /// The mirror of fadeout on BLACK: it starts at alpha 1, lowers it by 0.01 per frame, and on
    /// passing 0 clamps to 0 and resets cashint.
    /// </summary>
    private bool fadein()
    {
        if (cashint == 0)
        {
            cashfloat = 1;
            BLACK.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
            BLACK.GetComponent<SpriteRenderer>().enabled = true;
            cashint = 1;
        }
        BLACK.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, cashfloat);
        cashfloat = cashfloat - 0.01f;
        if (cashfloat < 0)
        {
            cashfloat = 0;
            cashint = 0;
            return true;
        }
        return false;
    }

}
