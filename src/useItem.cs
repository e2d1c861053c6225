/*
 * Shows one item slot whose look follows the state saveData reports for itemId. Awake finds
 * ALLDATA before Start runs, so Start can ask chkItemState for the state, which changeItemSp maps
 * to a sprite and collider.
 */
using UnityEngine;

public class useItem : MonoBehaviour {
    [HeaderAttribute("useItem")]
    [SerializeField]
    public int itemId;
    public Sprite emptySp;
    public Sprite setItemSp;
    public Sprite usedItemSp;
    public int facepaturn;
 
    [HeaderAttribute("itemWnd")]
    [SerializeField]
    public Sprite itemWndSp;
    [Multiline]
    public string itemComment;


    private GameObject alldata;

    void Awake()
    {
        alldata = GameObject.Find("ALLDATA");
    }

    // Use this for initialization
    void Start()
    {
        itemStateCheck();

    }

    public void itemStateCheck() {
        changeItemSp(alldata.GetComponent<saveData>().chkItemState(itemId));
    }

    /// <summary>
    /// Only state 1 turns the BoxCollider2D on; 0 and 2 show emptySp or usedItemSp with it off, and
    /// any other value logs an error and leaves sprite and collider unchanged.
    /// </summary>
    public void changeItemSp(int State) {

        switch (State) {

            case 0:
                GetComponent<SpriteRenderer>().sprite = emptySp;
                GetComponent<BoxCollider2D>().enabled = false;

                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = setItemSp;
                GetComponent<BoxCollider2D>().enabled = true;
                break;

            case 2:
                GetComponent<SpriteRenderer>().sprite = usedItemSp;
                GetComponent<BoxCollider2D>().enabled = false;
                break;


            default:
                Debug.LogError("StateMiss!!");
                break;

        }

    }
}
