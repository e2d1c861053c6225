using UnityEngine;

//モニターのリモコンうけ
public class rimocon : MonoBehaviour {
    public GameObject monitorObj;

    public void dengenchk()
    {
        monitorObj.GetComponent<smallMonitor>().changeSpLogo();
    }
}
