/*
 * Each keypad button adds its digit to a shared display and checks the entry once it is as long as
 * the password.
 */
using UnityEngine;
using UnityEngine.UI;

//パスワードのボタン
public class cardNumBtn : MonoBehaviour {
    public int num;
    public string password;
    public Text passDisp;

    private int result;

    //けた数そろったら　あってれば 1，ちがえばけす
    public int pushID()
    {
        result = 0;
        passDisp.text = passDisp.text + num;
        // With 0413, presses of 0, 4, 1 and 3 return 1 on the fourth; any other four digits clear
        // the display.
        if (passDisp.text.Length == password.Length)
        {
            if (passDisp.text == password)
            {
                result = 1;
            }
            else
            {
                passDisp.text = string.Empty;
            }
        }
        return result;
    }
}
