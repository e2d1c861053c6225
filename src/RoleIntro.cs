/*
 * Runs a timed sprite sequence on this object: each call to rolestart or rolestart2 advances
 * sequenceStep through showing a sprite, fading it in, waiting, fading it out, then a second
 * sprite, and returns true when done. The fade helpers and allfade share cashintfade and
 * cashfloatfade, so only one fade can run at a time; each fade sets up on its first call and
 * clears the flag when finished. sequenceStep is zeroed only in Start, so running a sequence again
 * needs it reset.
 */
using UnityEngine;

public class RoleIntro : MonoBehaviour {

	public Sprite musicSp;
	public Sprite seisakuSp;
	public Sprite osimaiSp;
	public Sprite musicSpB;
	public Sprite seisakuSpB;
	public Sprite osimaiSpB;
	public int sequenceStep;
	int cashintfade;
	float cashfloatfade;
	int waitCnt;
	int cashInt;
	public GameObject ALLBLACK;
	public GameObject ALLEND;

	/// <summary>
	/// Raises the alpha of ALLBLACK and ALLEND together from 0 by 0.01 per call, about 100 calls in
	/// all, and leaves both enabled at full alpha.
	/// </summary>
	public bool allfade() {
		if (cashintfade == 0) {
			cashfloatfade = 0;
			ALLBLACK.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			ALLEND.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			ALLBLACK.GetComponent<SpriteRenderer> ().enabled = true;
			ALLEND.GetComponent<SpriteRenderer> ().enabled = true;
			cashintfade = 1;
		}
		ALLBLACK.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
		ALLEND.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
		cashfloatfade += 0.01f;
		if (cashfloatfade > 1) {
			cashfloatfade = 1;
			cashintfade = 0;
			ALLBLACK.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			ALLEND.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			ALLBLACK.GetComponent<SpriteRenderer> ().enabled = true;
			ALLEND.GetComponent<SpriteRenderer> ().enabled = true;
			return true;
		}
		return false;
	}
		
	/// <summary>
	/// The sprite stays hidden until a fade enables it.
	/// </summary>
	void Start () {
		GetComponent<SpriteRenderer> ().enabled = false;
		sequenceStep = 0;

	}

	public bool rolestart() {

		switch (sequenceStep) {
		case 0:
			GetComponent<SpriteRenderer> ().sprite = musicSp;
			sequenceStep++;
			break;
		case 1:
			if (fadein ()) {
				sequenceStep++; 
			}
			break;
		// Steps 2 and 6 hold for a single call here, while rolestart2 waits 20 calls through
		// waitF.
		case 2:
			sequenceStep++; 
			break;
		case 3:
			if (fadeout ()) {
				sequenceStep++; 
			}
			break;
		case 4:					
			GetComponent<SpriteRenderer> ().sprite = seisakuSp;
			sequenceStep++;
			break;
		case 5:
			if (fadein ()) {
				sequenceStep++; 
			}
			break;
		case 6:
			sequenceStep++; 
			break;
		case 7:
			if (fadeout ()) {
				sequenceStep++; 
			}
			break;
		case 8:
			sequenceStep++; 
			break;
		}
		// Step 8 only advances, so true comes one call after the second fade-out ends.
		if (sequenceStep == 9) {
			return true; 
		}
		return false;

	}
		
	public bool rolestart2() {

		switch (sequenceStep) {
		case 0:
			GetComponent<SpriteRenderer> ().sprite = musicSpB;
			// rolestart2 moves each sprite to a fixed world position before fading it in.
			GetComponent<Transform> ().position = new Vector3 (-145, -77, 0.1f);
			sequenceStep++;
			break;
		case 1:
			if (fadein ()) {
				sequenceStep++; 
			}
			break;
		case 2:
			if(waitF()){sequenceStep++;}
			break;
		case 3:
			if (fadeout ()) {
				sequenceStep++; 
			}
			break;
		case 4:					
			GetComponent<SpriteRenderer> ().sprite = seisakuSpB;
			GetComponent<Transform> ().position = new Vector3 (141, -89, 0.1f);
			sequenceStep++;
			break;
		case 5:
			if (fadein ()) {
				sequenceStep++; 
			}
			break;
		case 6:
			if(waitF()){sequenceStep++;
				}
			break;
		case 7:
			sequenceStep++; 
			break;
		case 8:
			if (fadeout ()) {
				sequenceStep++; 
			}
			break;
		case 9:
			sequenceStep++; 
			break;
		}
		if (sequenceStep == 10) {
			return true; 
		}
		return false;

	}

	bool fadein() {

		// On the first call the sprite is made transparent and enabled; alpha then climbs 0.01 per
		// call until it passes 1.
		if (cashintfade == 0) {
			cashfloatfade = 0;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			GetComponent<SpriteRenderer> ().enabled = true;
			cashintfade = 1;
		}
		GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
		cashfloatfade += 0.01f;
		if (cashfloatfade > 1) {
			cashfloatfade = 1;
			cashintfade = 0;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			GetComponent<SpriteRenderer> ().enabled = true;
			return true;
		}
		return false;
	}
	bool fadeout() {

		// Alpha starts at 1 and falls 0.01 per call; the renderer stays enabled at alpha 0
		// afterwards.
		if (cashintfade == 0) {
			cashfloatfade = 1;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			GetComponent<SpriteRenderer> ().enabled = true;
			cashintfade = 1;
		}
		GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
		cashfloatfade -= 0.01f;
		if (cashfloatfade < 0) {
			cashfloatfade = 0;
			cashintfade = 0;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, cashfloatfade);
			GetComponent<SpriteRenderer> ().enabled = true;
			return true;
		}
		return false;

}
	bool waitF() {
		// cashInt makes the counter restart at 0 on the first call; the 20th call returns true and
		// clears both fields for the next wait.
		if (cashInt == 0) {
			cashInt++;
			waitCnt = 0;
		}
		waitCnt++;
		if (waitCnt == 20) {
			cashInt = 0;
			waitCnt = 0;
			return true;
		}
		return false;
	}
		void Update () {
	}
}
