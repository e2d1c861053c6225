using UnityEngine;
using UnityEngine.UI;
public class msgWnd : MonoBehaviour {
    public Text msg;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //セリフとかを表示させたいときに利用
    public int dispMsg(string com)
    {

        ((Text)msg).GetComponent<Text>().text =com ;
        ((Text)msg).GetComponent<Text>().enabled = true;
        return 0;
    }

    public void deletMsg()
    {
        ((Text)msg).GetComponent<Text>().text =string.Empty ;
        ((Text)msg).GetComponent<Text>().enabled = false;
    }

}
