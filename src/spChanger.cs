/*
 * Hides a SpriteRenderer or shows it with one of two sprites, chosen by number. Start shows
 * FirstSprite.
 */
using UnityEngine;

public class spChanger : MonoBehaviour {
    public Sprite FirstSprite;
    public Sprite SecondSprite;

	// Use this for initialization
	void Start () {
   
        changeSp(1);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 1 shows FirstSprite and 2 shows SecondSprite. 0 and any other value only hide the renderer,
    /// leaving the sprite as it was. A later call with 1 or 2 sets the sprite again anyway.
    /// </summary>
    public void changeSp(int i)
    {
        switch (i)
        {
            case 0:
                GetComponent<SpriteRenderer>().enabled = false;
                break;
            case 1:

                GetComponent<SpriteRenderer>().enabled = true;
                GetComponent<SpriteRenderer>().sprite = FirstSprite;
                break;
            case 2:
                GetComponent<SpriteRenderer>().enabled = true;
                GetComponent<SpriteRenderer>().sprite = SecondSprite;
                break;


            default:
                GetComponent<SpriteRenderer>().enabled = false;
                break;
        }
    }
}
