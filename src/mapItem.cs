/*
 * Shows or hides a pickable map item according to saved state and records pickups in saveData.
 * Start reads the item's map state: 1 means already taken, so it hides, and any other value shows
 * it. getItem hides the item, sets both its map state and its inventory state to 1, then sends its
 * inventory state to the useItem object.
 */
using UnityEngine;
using UnityEngine.UI;
public class mapItem : MonoBehaviour
{
    public int itemId;
    public Sprite ItemSprite;
    public string itemstring;
    public int facetype;
    public GameObject alldata;
    public GameObject useitemObj;


    void Awake()
    {
        
    }

    // Use this for initialization
    void Start()
    {
        if (alldata.GetComponent<saveData>().getMapItemState(itemId) == 1)
        {
            deleteMapItem();
        }
        else
        {
            dispMapItem();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public int getItem()
    {





        deleteMapItem();
        alldata.GetComponent<saveData>().setMapItemState(itemId, 1);
        alldata.GetComponent<saveData>().setItem(itemId, 1);//メニューに持ってる状態で表示
        setItemSP(itemId);

        return itemId;
    }

    public string getString()
    {
        return itemstring;
    }


    private void dispMapItem()
    {
        // Ids 5, 2 and 10 are not switched on here; their renderer and collider keep whatever
        // state other code or the scene gives them.
        if (itemId != 5 && itemId != 2 && itemId != 10)//デスクトップパソコンはここでは表示しないデータベース参照
        {
            GetComponent<BoxCollider2D>().enabled = true;
            GetComponent<SpriteRenderer>().enabled = true;

        }


    }

    private void deleteMapItem()
    {
        GetComponent<BoxCollider2D>().enabled = false;

        // Item 1 keeps its renderer visible and swaps to ItemSprite. Every other id is hidden. All
        // ids lose their collider, so none can be clicked again.
        if (itemId == 1)//テッパンのみ枠明かりが残ってるのが変やからこの処理になってる．
        {
            GetComponent<SpriteRenderer>().sprite = ItemSprite;
        }
        else
        {
            GetComponent<SpriteRenderer>().enabled = false;
        }



    }




    public void setItemSP(int itemId)
    {
        // Id 10 is skipped. For other ids the value sent is saveData's item state, which is 1
        // right after getItem. The parameter hides the field of the same name.
        if (itemId != 10)//usingitemwindowをプレハブ参照しているステレオには使うアイテムスプライトを送ってはいけない．どうぶつプレハブにも送らないように命令
        {
            useitemObj.GetComponent<useItem>().changeItemSp(alldata.GetComponent<saveData>().chkItemState(itemId));
        }

    }



}
