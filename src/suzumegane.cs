using UnityEngine;

//すずめがね
public class suzumegane : MonoBehaviour
{
    public int itemId;
    public Sprite ItemSprite;
    public string itemstring;
    public int facetype;	// 辞書を引く表情１＝通常　２＝おどろき
    public GameObject alldata;
    public GameObject useitemObj;





    // Use this for initialization
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {

    }



    /// <summary>
    /// Marks the item as taken on the map and as held in the menu, but leaves this object's sprite
    /// and collider untouched.
    /// </summary>
    public int getItem()
    {
    alldata.GetComponent<saveData>().setMapItemState(itemId,1);
    alldata.GetComponent<saveData>().setItem(itemId,1);//メニューに持ってる状態で表示
    return itemId;
    }


}
