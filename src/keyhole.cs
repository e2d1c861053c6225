/*
 * Takes the key (id 8) and then slides the stone right one step per call.
 */
using UnityEngine;

//鍵穴．鍵をさすとねこいしがずれる
public class keyhole : MonoBehaviour {
    public GameObject alldata;
    public GameObject nekoishiObj;

    private int result;
    private int cnt;

    public int useditem(int equip)
    {
        result = 0;
        if (equip == 8)
        {
            alldata.GetComponent<saveData>().item[8] = 2;
            result = 1;
        }
        return result;
    }

    //1 回 2 ずつ右へ．50 回目で 1
    public int moveNekoishi()
    {
        // Each call adds 2 to x; the 50th call returns 1, 100 units along.
        nekoishiObj.transform.position = new Vector3(nekoishiObj.transform.position.x + 2, nekoishiObj.transform.position.y, nekoishiObj.transform.position.z);
        cnt++;
        if (cnt == 50)
        {
            return 1;
        }
        return 0;
    }
}
