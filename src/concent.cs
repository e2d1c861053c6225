/*
 * Plugging in sets plugon in the save data and shows the plugged sprite.
 */
using UnityEngine;

//コンセント
public class concent : MonoBehaviour {
    public GameObject alldata;
    public Sprite plugSp;

    public void pushPlug()
    {
        alldata.GetComponent<saveData>().plugon = true;
        GetComponent<SpriteRenderer>().sprite = plugSp;
    }
}
