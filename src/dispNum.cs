/*
 * One stone dial digit: it keeps a value from 0 to 9 and shows the matching sprite.
 */
using UnityEngine;

//ねこいしのダイヤル一桁
public class dispNum : MonoBehaviour {
    public Sprite[] numSp;

    private int num;

    public int getNum()
    {
        return num;
    }

    /// <summary>
    /// i % 10 wraps the value, so pushing at 9 passes 10 and lands on 0.
    /// </summary>
    public void changeNumbur(int i)
    {
        num = i % 10;
        GetComponent<SpriteRenderer>().sprite = numSp[num];
    }

    //つぎの数字．9 のつぎは 0
    public void pushNum()
    {
        changeNumbur(num + 1);
    }
}
