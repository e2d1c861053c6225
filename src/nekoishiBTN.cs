using UnityEngine;

public class nekoishiBTN : MonoBehaviour {
    public GameObject numObj;//ねこいしのボタン．数字がどんどん変わってく

    int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// The counter keeps rising without bound; wrapping, if any, is left to dispNum.
    /// </summary>
    private void onClicknekoBtn()
    {
        i++;
     numObj.GetComponent<dispNum>().changeNumbur(i);
    }
}
