using UnityEngine;
using UnityEngine.UI;

//大きいモニター．博士がうつる
public class monitor : MonoBehaviour {
    public Sprite[] hakaseSp;
    public Text hakaseMsg;

    public void hakaseonly(int i)
    {
        GetComponent<SpriteRenderer>().sprite = hakaseSp[i];
        hakaseMsg.text = string.Empty;
    }

    public void hakasemovie(int i, string msg)
    {
        GetComponent<SpriteRenderer>().sprite = hakaseSp[i];
        hakaseMsg.text = msg;
    }
}
