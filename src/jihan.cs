/*
 * Using the coin (id 0) on the slot sets item 0 to 2 and returns 1; other items return 0.
 */
using UnityEngine;

//自販機のコインいれ
public class jihan : MonoBehaviour {
    public GameObject alldata;

    private int result;

    public int insertCoin(int equip)
    {
        result = 0;
        if (equip == 0)
        {
            alldata.GetComponent<saveData>().item[0] = 2;
            result = 1;
        }
        return result;
    }
}
