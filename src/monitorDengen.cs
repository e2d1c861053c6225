using UnityEngine;

//モニターのランプ　1 プラグなし　2 まち　3 ついた
public class monitorDengen : MonoBehaviour {
    public GameObject alldata;

    private int result;

    public int monitorChk()
    {
        if (alldata.GetComponent<saveData>().plugon == false)
        {
            result = 1;
        }
        else if (alldata.GetComponent<saveData>().item[4] != 2)
        {
            result = 2;
        }
        else
        {
            result = 3;
        }
        return result;
    }
}
