/*
 * Pushing sets jihan_mizuget in the save data and makes the water item visible and clickable.
 */
using UnityEngine;

//自販機のボタン．水がでる
public class jihanBtn : MonoBehaviour {
    public GameObject alldata;
    public GameObject mizuObj;

    public void pushJihanSw()
    {
        alldata.GetComponent<saveData>().jihan_mizuget = true;
        mizuObj.GetComponent<SpriteRenderer>().enabled = true;
        mizuObj.GetComponent<BoxCollider2D>().enabled = true;
    }
}
