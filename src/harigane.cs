/*
 * Using the cutters (id 6) on the wire sets item 6 to 2, shows the cut sprite and returns 1; any
 * other item returns 0.
 */
using UnityEngine;

//はこのはりがね．ニッパーできれる
public class harigane : MonoBehaviour {
    public GameObject alldata;
    public Sprite cutSp;

    private int result;

    public int usedItem(int equip)
    {
        result = 0;
        if (equip == 6)
        {
            alldata.GetComponent<saveData>().item[6] = 2;
            GetComponent<SpriteRenderer>().sprite = cutSp;
            result = 1;
        }
        return result;
    }
}
