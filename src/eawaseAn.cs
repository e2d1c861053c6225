/*
 * Reports whether the cattoy behind the picture puzzle is locked, ready or taken, and hands it
 * out.
 */
using UnityEngine;

//絵合わせの答え．そろうとねこじゃらしがとれる
public class eawaseAn : MonoBehaviour {
    public GameObject alldata;
    public GameObject useitemObj;
    public Sprite zoomupSp;

    private int result;

    //0 まだ　1 とれる　2 とった
    public int getNowState()
    {
        // Solved means eawase is nonzero, and the value written on a hit is answer, 2 in the room.
        if (alldata.GetComponent<saveData>().eawase == 0)
        {
            result = 0;
        }
        else if (alldata.GetComponent<saveData>().getMapItemState(3) == 0)
        {
            result = 1;
        }
        else
        {
            result = 2;
        }
        return result;
    }

    public void getJarashi()
    {
        // Marks map item 3, gives item 3, then calls itemStateCheck on the linked slot.
        alldata.GetComponent<saveData>().setMapItemState(3, 1);
        alldata.GetComponent<saveData>().getItemId(3);
        useitemObj.GetComponent<useItem>().itemStateCheck();
    }
}
