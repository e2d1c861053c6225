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

        msg.text =com ;
        msg.enabled = true;
        return 0;
    }

    public void deletMsg()
    {
        msg.text =string.Empty ;
        msg.enabled = false;
    }

}
