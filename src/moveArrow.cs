using UnityEngine;

//真ん中の矢印
public class moveArrow : MonoBehaviour {
    public int Direction;
    public GameObject allDate;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Checked every frame, so the arrow hides for as long as nomove is 1.
        if(allDate.GetComponent<saveData>().nomove==1)
        {
         GetComponent<SpriteRenderer>().enabled=false;   
        }else
        {
         GetComponent<SpriteRenderer>().enabled=true;      
            }
	
	}
}
