/*
 * Shows the small monitor's sprite and returns its text and face number from saved progress. Start
 * shows the logo when item 4's state is 2 and the off sprite otherwise. rStr and rface decide from
 * monitor_end instead. changeSpLogo switches the sprite to the logo.
 */
using UnityEngine;
using UnityEngine.UI;
//スモールモニターとインタラクティブに繋がっている．
public class smallMonitor : MonoBehaviour {

    public GameObject alldata;
    public Sprite off;
    public Sprite logo;
    public string offStr;
    public string logoonStr;
    private string cashstr;
    private int cashint;



	void Start () {
        if(alldata.GetComponent<saveData>().item[4]==2)//スモールモニター起動後なら
        {
         GetComponent<SpriteRenderer>().sprite=logo;   
        }else
        {
         GetComponent<SpriteRenderer>().sprite=off;   
        }
        
        
        
        
        }
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Returns logoonStr once monitor_end is true, otherwise offStr. cashstr only holds the last
    /// result.
    /// </summary>
    public string rStr()
    {
        if(alldata.GetComponent<saveData>().monitor_end)
        {
        cashstr=logoonStr;
            }else
        {
         cashstr=offStr;   
        }
        return cashstr;
    }
    
     /// <summary>
     /// Returns 5 when monitor_end is true, otherwise 1, using the same flag as rStr so text and
     /// face match.
     /// </summary>
     public  int rface()
    {
        if(alldata.GetComponent<saveData>().monitor_end)
        {
        cashint=5;
            }else
        {
         cashint=1;   
        }
        return cashint;
    }
    
    //データベースで値を取りに来るスモールモニターはここに返す．
    public void changeSpLogo()
    {
        GetComponent<SpriteRenderer>().sprite=logo;  
        }
}
