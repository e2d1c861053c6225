/*
 * Stores a position and two message and face pairs for this object. With moveId 1, getX and getY
 * take the first position when ALLDATA's saveData item slot 2 equals 2, otherwise the second;
 * other moveId values return the last position computed.
 */
using UnityEngine;

public class moveDirect : MonoBehaviour {

	public GameObject ALLDATA;
	public Sprite sprite;
	public int posX;
	public int posX2;
	public int posY;
	public int posY2;
	public int messageFlag;

	public string movemsg;
	public int  moveface;
	public int moveId;

	public string movemsg2;
	public int moveface2;
	public int moverimit;

	string returnstring;
	int returnface;
	int returnpos;
	
	public int getX() {
		if (moveId == 0) {
			returnpos = posX;
		} else if (moveId == 1) {
			if (ALLDATA.GetComponent<saveData> ().item [2] == 2) {
				returnpos = posX;
			} else {
				returnpos = posX2;
			}
		}
		return returnpos;
	}
	public int getY() {
		if (moveId == 0) {
			returnpos = posY;
		} else if (moveId == 1) {
			if (ALLDATA.GetComponent<saveData> ().item [2] == 2) {
				returnpos = posY;
			} else {
				returnpos = posY2;
			}
		}
		return returnpos;
	}

	/// <summary>
	/// Indices other than 0 or 1 return the string from the previous call, since returnstring is a
	/// field.
	/// </summary>
	public string getmsg(int i) {
		if (i == 0) {
			returnstring = movemsg;
		} else if (i == 1) {
			returnstring = movemsg2;
		}
		return returnstring;
	}

	public int getface(int i) {
		if (i == 0) {
			returnface = moveface;
		} else if (i == 1) {
			returnface = moveface2;
		}
		return returnface;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	/// <summary>
	/// Replaces the displayed sprite with the assigned one.
	/// </summary>
	public void changeSp() {
		GetComponent<SpriteRenderer> ().sprite = sprite;
	
	
	}
}
