/*
 * Writes the room, state, glasses and video fields and the item array of the save data to the
 * Unity log.
 */
using UnityEngine;

//テスト用．セーブデータをログにだす
public class dba : MonoBehaviour {
    public GameObject alldata;

    public void test()
    {
        saveData data = alldata.GetComponent<saveData>();
        Debug.Log("roomID " + data.roomID + " state " + data.nowState + " megane " + data.megane + " video " + data.video);
        Debug.Log("item " + string.Join(",", data.item));
    }
}
