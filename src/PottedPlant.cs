/*
 * Drives a potted plant's sprite and a companion object (MohuObject) one step per call. Start
 * picks the sprite from the saved growUpNeko flag. growUP and mohuJump are meant to be called
 * every frame until they return 1, keeping their progress in the cnt and jumpflg fields. useItem
 * and moveiUeki map an input number to a result code and a sprite change. The fields result, cnt
 * and jumpflg carry state between calls.
 */
using UnityEngine;

public class PottedPlant : MonoBehaviour
{
    public GameObject alldata;
    public GameObject MohuObject;
    public GameObject hana;
    public Sprite GrowthSpriteA;
    public Sprite GrowthSpriteB;
    public Sprite GrowthSpriteC;
    public Sprite zoomupSp;
    public Sprite SurprisedSprite;


    /// <summary>
    /// Direction flag for mohuJump: 0 while MohuObject rises, 1 while it falls.
    /// </summary>
    private int jumpflg;
    private int result;
    /// <summary>
    /// Frame counter for growUP; it is reset to 0 only on the first call, while growUpNeko is still
    /// false.
    /// </summary>
    private int cnt;



    // Use this for initialization
    void Start()
    {
        // An already grown plant gets the final sprite, an enabled hana collider, and MohuObject
        // placed at y -530, the same landing height mohuJump stops at.
        if (alldata.GetComponent<saveData>().growUpNeko)
        {
            GetComponent<SpriteRenderer>().sprite = GrowthSpriteC;
            hana.GetComponent<BoxCollider2D>().enabled=true;
            MohuObject.GetComponent<Transform>().position = new Vector3(41, -530, 0.1f);

        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = GrowthSpriteA;
              hana.GetComponent<BoxCollider2D>().enabled=false;

        }
    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Only eq 5 is accepted: it marks item 5 as used (2) in saveData and returns 1. Any other
    /// value returns 0 with nothing changed.
    /// </summary>
    public int useItem(int eq)
    {
        result = 0;

        if (eq == 5)
        {
            alldata.GetComponent<saveData>().item[5] = 2;
            result = 1;//主人公のカメラをスタートさせる．
        }

        return result;
    }

    public int growUP()
    {
        result = 0;
        // The first call sets the saved flag and resets cnt, so later calls skip this block and
        // keep counting. The flag is saved before the animation finishes.
        if (!alldata.GetComponent<saveData>().growUpNeko)
        {
            cnt = 0;
            alldata.GetComponent<saveData>().growUpNeko = true;

        }

        // Example: call 1 sees cnt 0, call 61 sees cnt 60 and switches to sprite B, and call 121
        // sees cnt 120, switches to sprite C and returns 1. Calls after that return 0 while cnt
        // keeps rising.
        if (cnt == 60)
        {
            GetComponent<SpriteRenderer>().sprite = GrowthSpriteB;
        }
        else
            if (cnt == 120)
            {
                GetComponent<SpriteRenderer>().sprite = GrowthSpriteC;
                result = 1;

            }
        cnt++;
        return result;
    }

    /// <summary>
    /// MohuObject shows the surprised sprite on every call and moves 4 units per call, with z
    /// forced to 0. Example from y -530: after 33 rising calls it reaches -398, above -400, so it
    /// turns. After 34 falling calls it reaches -534, below -530, which enables hana's collider and
    /// returns 1.
    /// </summary>
    public int mohuJump()
    {
        result = 0;
        MohuObject.GetComponent<SpriteRenderer>().sprite = SurprisedSprite;
        if (jumpflg == 0)
        {
            MohuObject.GetComponent<Transform>().position = new Vector3(MohuObject.GetComponent<Transform>().position.x, MohuObject.GetComponent<Transform>().position.y + 4f, 0);
            if (MohuObject.GetComponent<Transform>().position.y > -400)
            {
                result = 0;
                jumpflg = 1;
            }
        }
        else
        {
            MohuObject.GetComponent<Transform>().position = new Vector3(MohuObject.GetComponent<Transform>().position.x, MohuObject.GetComponent<Transform>().position.y - 4f, 0);
            if (MohuObject.GetComponent<Transform>().position.y < -530)
            {
                jumpflg = 0;
                hana.GetComponent<BoxCollider2D>().enabled = true;
                result = 1;
            }



        }

        return result;
    }

    /// <summary>
    /// The parameter cnt hides the field of the same name. Only 3, 6 and 9 swap to sprites A, B and
    /// C and return 1, 2 and 3. Any other value returns 0 and leaves the sprite unchanged.
    /// </summary>
    public int moveiUeki(int cnt)
    {
        switch (cnt)
        {
            case 3:
                GetComponent<SpriteRenderer>().sprite = GrowthSpriteA;
                result = 1;
                break;
            case 6:
                GetComponent<SpriteRenderer>().sprite = GrowthSpriteB;
                result = 2;
                break;
            case 9:
                GetComponent<SpriteRenderer>().sprite = GrowthSpriteC;
                result = 3;
                break;
            default:
                result = 0;
                break;
        }


        return result;
    }
}
