/*
 * Checks a three-digit combination shown on three dispNum objects and reveals a hidden item.
 * passChk only reports 1 or 0 and leaves the caller to call right(). Start calls right() directly
 * when saveData.nekoishiPass is 1, so a solved lock stays open when the scene reloads.
 */
using UnityEngine;

public class nekoIshiMgr : MonoBehaviour {
    public GameObject alldata;
    public GameObject Num1;
    public GameObject Num2;
    public GameObject Num3;
    public Sprite openSP;
    public GameObject openOBJ;


    /// <summary>
    /// Expected digits for the first two positions; the third is compared against pass2.
    /// </summary>
    private int pass0 = 6;
    private int pass1 = 1;
    //ねこいしのパスワードをここで受け取る
    private int pass2;

    /// <summary>
    /// Holds the digits last read from or written to the displays.
    /// </summary>
    private int[] password=new int[3];
    // Use this for initialization
    
	void Start () {
        if (alldata.GetComponent<saveData>().nekoishiPass == 1)
        {
            right();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}



    public int passChk()
    {

        int result = 0;
        password[0] = Num1.GetComponent<dispNum>().getNum();
        password[1] = Num2.GetComponent<dispNum>().getNum();
        password[2] = Num3.GetComponent<dispNum>().getNum();

        // All three positions must match; any mismatch returns 0. Example: displays reading 6, 1
        // and a digit equal to pass2 return 1.
        if (password[0] == pass0)
        {
            if (password[1] == pass1)
            {
                if (password[2] == pass2)
                {
                    result = 1;
                }
            }
        }

        return result;
    }



    public void right()
    {
        //ねこいしの〜画像貼る．
        this.GetComponent<SpriteRenderer>().sprite = openSP;
        //なんか解けたから中身を表示
        openOBJ.GetComponent<SpriteRenderer>().enabled = true;
        
        // Makes openOBJ visible and clickable, and turns on its mapItem component so it behaves as
        // a pickable item.
        openOBJ.GetComponent<BoxCollider2D>().enabled = true;
        openOBJ.GetComponent<mapItem>().enabled = true;
    }



    public void passReset()
    {

        // Zeroes the stored digits, then writes 0 to each display so the screen matches the array.
        for (int i = 0; i < password.Length; i++)
        {
            password[i] = 0;

        }
                    Num1.GetComponent<dispNum>().changeNumbur(password[0]);
                    Num2.GetComponent<dispNum>().changeNumbur(password[1]);
                    Num3.GetComponent<dispNum>().changeNumbur(password[2]);

    }
}
