/*
 * Holds game progress on one object kept across scene loads: flags, the current room and two item
 * arrays. Other scripts look it up and read or write fields directly or through the small
 * accessors. Awake sets defaults for most fields, while nowState, video, eawase, nomove and
 * nekoishiPass keep their inspector or default values. The ids passed to the accessors must be 0
 * to 10 for item and 0 to 19 for mapITEM, or the array access throws IndexOutOfRangeException.
 */
using UnityEngine;

public class saveData : MonoBehaviour {



    /// <summary>
    /// Index into moveCamera's room tables, 0 to 3.
    /// </summary>
    public int roomID;
    public int nowState;
    public int megane;
    public int video;
    



    public bool cardreader_sw_on;
    public bool cardreader_clear;

	private int i;
    
    public bool plugon;
    public bool monitor_end;
    public bool hakoOpenFg;
    public bool movednekoishi;
    public bool jihan_mizuget;
    public bool growUpNeko;
    
    
    



    public int eawase;//DSの車が何番目の絵柄に向いているか
    public int nomove;//echからかえってきたときプレイヤーが動かないようにするため
    public bool opendoorfg;
    public int nekoishiPass;//ねこいしを渡した時にパス管理


    public int[] item = new int[11];//アイテムの保持4番目はPCがセットされているか
    /// <summary>
    /// Per-item map state: 1 means already picked up, which makes mapItem hide the item in Start.
    /// </summary>
    public int[] mapITEM = new int[20];//メニューウインドウの表示状態


    void Awake()
    {
        plugon = false;
        monitor_end = false;
        cardreader_sw_on = false;
        cardreader_clear = false;
        jihan_mizuget = false;
        hakoOpenFg = false;
        growUpNeko = false;
        movednekoishi = false;
        opendoorfg=false;
        // Play starts in room 1, which moveCamera places at y -500.
        roomID = 1;



        megane = 0;
        
        
        // A newly created int array already holds zeros; this loop writes 0 into each item slot
        // again on every Awake.
        for (i = 0; i < item.Length; i++)
        {
            item[i] = 0;// 0　なし　１　ある　２　使った（２はノベルのフラッグとして使用可能）
        }

    }

    public int getMapItemState(int eventID)
    {
        
        return mapITEM[eventID];
        

    }

    public void setMapItemState(int eventID, int setState)
    {
        
       mapITEM[eventID]=setState;
    }

    public void changeState(int state)
    {
        nowState = state;
    }




    public int getState()
    {
        return nowState;
    }


    public void resetItemId(int id)
    {
        item[id] = 0;
    }


    public void getItemId(int id)
    {
        item[id] = 1;

    }
    public void useItemId(int id)
    {
        item[id] = 2;

    }
    public void setItem(int id, int state)
    {
        item[id] = state;
    }

     public int chkItemState(int id)
    {
        return item[id];
    }

    public void setRoomID(int id)
    {
        roomID = id;
    }


	// Use this for initialization
	void Start () {
        // Keeps this object alive when ckick loads the room scene, so moveCamera's lookup of
        // ALLDATA there finds it.
        DontDestroyOnLoad(this);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
