using UnityEngine;

//スペースキー通常イベント
public class mapEvent : MonoBehaviour {
    public string eventstring;
    public int id;
    public int facetype;	// 辞書を引く表情１＝通常　２＝おどろき
    public int rope;
    public Sprite itemWndSp;



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}


   /// <summary>
   /// Returns the inspector text as set; the id, facetype and rope fields are read elsewhere.
   /// </summary>
   public string getString()
    {
        return eventstring;
        }
        
    

}
