/*
 * Removes this object and opens AnaObject's collider when item 1 is used on it. That state is
 * saved as saveData.item[1] = 2, so Start restores it when the scene reloads.
 */
using UnityEngine;

public class teppan : MonoBehaviour
{
    public GameObject alldata;
    public GameObject AnaObject;


    private int result;


    // Use this for initialization
    void Start()
    {
        // State 2 (used) hides this object and enables AnaObject's collider. Otherwise only this
        // object is enabled, and AnaObject's collider keeps its scene setting.
        if (alldata.GetComponent<saveData>().item[1] == 2)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider2D>().enabled = false;
            AnaObject.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }


    public int useditem(int equip)
    {
        result = 0;
        // Only equip 1 is accepted: it marks item 1 as used, hides this object, opens AnaObject
        // and returns 1. Any other value returns 0 and changes nothing.
        if (equip == 1)
        {//スパナとテッパン交換条件
            alldata.GetComponent<saveData>().item[1] = 2;
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<BoxCollider2D>().enabled = false;
            AnaObject.GetComponent<BoxCollider2D>().enabled = true;
            result = 1;//hakoにイベントを通知する
        }
        return result;
    }



}
