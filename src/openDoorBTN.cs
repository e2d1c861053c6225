using UnityEngine;

//ドアのボタン．おすとランプが青になってしまったドアがきえる
public class openDoorBTN : MonoBehaviour {
    public GameObject alldata;
    public GameObject deguchiObj;
    public GameObject closeDoorObj;
    public Sprite blueSp;
    public string closeMsg;
    public string meganeCloseMsg;

    private bool pushfg;

    public void opendoorSw()
    {
        GetComponent<SpriteRenderer>().sprite = blueSp;
        pushfg = true;
        meganeToDoor();
    }

    public void ifCloseDrMsg()
    {
        if (alldata.GetComponent<saveData>().megane == 1)
        {
            closeDoorObj.GetComponent<mapEvent>().eventstring = meganeCloseMsg;
        }
        else
        {
            closeDoorObj.GetComponent<mapEvent>().eventstring = closeMsg;
        }
    }

    public void meganeToDoor()
    {
        if (pushfg)
        {
            closeDoorObj.GetComponent<SpriteRenderer>().enabled = false;
            closeDoorObj.GetComponent<BoxCollider2D>().enabled = false;
            deguchiObj.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
