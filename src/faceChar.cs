/*
 * Keeps the current face index and sprite set apart so either can change alone.
 */
using UnityEngine;

//主人公の顔．メガネをひろうと顔のセットがかわる
public class faceChar : MonoBehaviour {
    public Sprite[] faceSp;
    public Sprite[] meganeFaceSp;
    public int gekioko;//たたかれた回数

    private Sprite[] nowSp;
    private int nowFace;

    /// <summary>
    /// megane 1 picks the glasses set, and the current face index is redrawn from the new set, so
    /// the expression survives the swap.
    /// </summary>
    public void setSprite(int megane)
    {
        if (megane == 1)
        {
            nowSp = meganeFaceSp;
        }
        else
        {
            nowSp = faceSp;
        }
        changeFace(nowFace);
    }

    public int changeFace(int face)
    {
        nowFace = face;
        GetComponent<SpriteRenderer>().sprite = nowSp[nowFace];
        return nowFace;
    }
}
