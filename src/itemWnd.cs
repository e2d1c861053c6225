/*
 * Grows and shrinks the zoom window in ten steps of 0.1 scale, one call per step, showing the
 * picture and caption in between.
 */
using UnityEngine;
using UnityEngine.UI;

//ズームアップのウインドウ
public class itemWnd : MonoBehaviour {
    public GameObject zoomObj;
    public Text comment;

    private int cnt;//大きさ　0.1 が 1

    //1 回 0.1 ずつひらく．ひらききったら 1
    public int animeWnd()
    {
        GetComponent<SpriteRenderer>().enabled = true;
        cnt++;
        // cnt 1 to 10 gives scale 0.1 to 1.0, and the tenth call returns 1.
        transform.localScale = new Vector3(cnt * 0.1f, cnt * 0.1f, 1);
        if (cnt == 10)
        {
            return 1;
        }
        return 0;
    }

    public void dispSPandCom(Sprite sp, string com)
    {
        zoomObj.GetComponent<SpriteRenderer>().sprite = sp;
        zoomObj.GetComponent<SpriteRenderer>().enabled = true;
        comment.text = com;
        comment.enabled = true;
    }

    //絵と文をけして 1 回 0.1 ずつとじる．きえたら 1
    public int deleteWnd()
    {
        // The picture and caption vanish on the first closing step; the frame vanishes only at
        // scale 0.
        zoomObj.GetComponent<SpriteRenderer>().enabled = false;
        comment.enabled = false;
        cnt--;
        transform.localScale = new Vector3(cnt * 0.1f, cnt * 0.1f, 1);
        if (cnt == 0)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            return 1;
        }
        return 0;
    }
}
