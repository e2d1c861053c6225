/*
 * Each push steps the picture dial and writes answer to the save data when it lands there;
 * starting at 0, the first push shows index 1.
 */
using UnityEngine;

//絵合わせのダイヤル．おすとつぎの絵
public class eawase : MonoBehaviour {
    public GameObject alldata;
    public Sprite[] eawaseSp;
    public int answer;

    private int now;

    public void pushBTN()
    {
        now = (now + 1) % eawaseSp.Length;
        GetComponent<SpriteRenderer>().sprite = eawaseSp[now];
        if (now == answer)
        {
            alldata.GetComponent<saveData>().eawase = answer;//あたったらもうまわらない
        }
    }
}
