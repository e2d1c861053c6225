/*
 * The box lid: open only swaps the sprite, and onBronze separately shows the bell and turns on its
 * collider.
 */
using UnityEngine;

//はこ．あけるとすずがでてくる
public class hako : MonoBehaviour {
    public Sprite openSp;
    public GameObject bronzeObj;

    public void open()
    {
        GetComponent<SpriteRenderer>().sprite = openSp;
    }

    public void onBronze()
    {
        bronzeObj.GetComponent<SpriteRenderer>().enabled = true;
        bronzeObj.GetComponent<BoxCollider2D>().enabled = true;
    }
}
