/*
 * Switches which of two book colliders can be walked on, based on the saved megane value. It then
 * asks autodoorBTN's openDoorBTN to refresh its closed-door message and door state. Start runs the
 * check once, and it can be called again after megane changes.
 */
using UnityEngine;

//メガネを落としたら，進める本棚
public class meganeChange : MonoBehaviour {
    public GameObject alldata;
    public GameObject b_book1;
    public GameObject b_book2;
    public GameObject autodoorBTN;


	// Use this for initialization
	void Start () {
        meganeChangeCHK();
	
	}


    public void meganeChangeCHK()
    {
        // Only megane 1 enables b_book2 alone. Any other value, including the initial 0, enables
        // b_book1 alone.
        if (alldata.GetComponent<saveData>().megane == 1)
        {//メガネならBOOK2の上を歩く．
            b_book1.GetComponent<BoxCollider2D>().enabled = false;
            b_book2.GetComponent<BoxCollider2D>().enabled = true;
        }else{
            b_book1.GetComponent<BoxCollider2D>().enabled = true;
            b_book2.GetComponent<BoxCollider2D>().enabled = false;
        }
        autodoorBTN.GetComponent<openDoorBTN>().ifCloseDrMsg();//扉が閉まったときのメッセージ
        autodoorBTN.GetComponent<openDoorBTN>().meganeToDoor();//メガネをなくすと，鍵が壊れるため，先にドアボタンを押した時も鍵主成をする．
    }
}
