/*
 * Opening sets opendoorfg in the save data and shows the open sprite.
 */
using UnityEngine;

//出口
public class deguchi : MonoBehaviour {
    public GameObject alldata;
    public Sprite openSp;

    public void opendoor()
    {
        alldata.GetComponent<saveData>().opendoorfg = true;
        GetComponent<SpriteRenderer>().sprite = openSp;
    }
}
