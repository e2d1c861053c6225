/*
 * Decides what happens when an item is used on the hole and returns a result code, handing out the
 * key (id 8) once the cattoy (id 3) is spent.
 */
using UnityEngine;

//てっぱんの下の穴．ねこじゃらしをつかうとねこが鍵をくれる
public class anaNeco : MonoBehaviour {
    public GameObject alldata;
    public GameObject useitemObj;//鍵のスロット

    private int result;

    public int usedItem(int itemid)
    {
        // Order matters: a held key returns 4 first, and a spent cattoy then hands out the key
        // whatever itemid is.
        if (alldata.GetComponent<saveData>().item[8] != 0)
        {
            result = 4;
        }
        else if (alldata.GetComponent<saveData>().item[3] == 2)
        {
            alldata.GetComponent<saveData>().getItemId(8);
            useitemObj.GetComponent<useItem>().itemStateCheck();
            result = 3;
        }
        else if (itemid == 3)
        {
            alldata.GetComponent<saveData>().useItemId(3);
            result = 1;
        }
        else
        {
            result = 2;
        }
        return result;
    }
}
