/*
 * Takes the card (id 7) and then raises the bars one step per call until they are up.
 */
using UnityEngine;

//カードリーダー．パスワードがとけるとおりがあがる
public class cardReader : MonoBehaviour {
    public GameObject alldata;
    public GameObject prisonObj;
    public Sprite zoomupSp;

    private int result;
    private int cnt;

    public int usedItem(int equip)
    {
        result = 0;
        if (equip == 7)
        {
            alldata.GetComponent<saveData>().item[7] = 2;
            result = 1;
        }
        return result;
    }

    //1 回 4 ずつ上へ．50 回目で 1
    public int movePrison()
    {
        // Each call adds 4 to y and counts; the 50th call returns 1 after a 200-unit lift, and
        // later calls keep moving and return 0.
        prisonObj.transform.position = new Vector3(prisonObj.transform.position.x, prisonObj.transform.position.y + 4, prisonObj.transform.position.z);
        cnt++;
        if (cnt == 50)
        {
            return 1;
        }
        return 0;
    }
}
