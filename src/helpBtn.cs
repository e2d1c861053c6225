/*
 * goHelp shows helpScr's sprite and collider and switches this button to the back sprite; backGame
 * reverses both, and Start calls it so the help screen begins hidden.
 */
using UnityEngine;

public class helpBtn : MonoBehaviour {

	public GameObject helpScr;
	public Sprite back;
	public Sprite help;

	public void goHelp(){

		helpScr.GetComponent<SpriteRenderer>().enabled = true;
		helpScr.GetComponent<BoxCollider2D>().enabled = true;

		GetComponent<SpriteRenderer>().sprite = back;
	}

	public void backGame(){
		
		helpScr.GetComponent<SpriteRenderer>().enabled = false;
		helpScr.GetComponent<BoxCollider2D>().enabled = false;
		
		GetComponent<SpriteRenderer>().sprite = help;

	}

	// Use this for initialization
	void Start () {
		backGame();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
