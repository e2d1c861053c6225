/*
 * Drives one sprite through a blink between IdleSprite and AltSprite, a fade-out, and fade-ins to
 * osimai. tikastart and tikaend run on Unity's invoke timer, while osimaifade and osimaifade2 are
 * polled until they return true. Every fade shares cashfadeint and cashfadefloat, and runs its
 * setup only while cashfadeint is 0.
 */
using UnityEngine;

public class FadingSpriteAnimator : MonoBehaviour {

	public Sprite IdleSprite;
	public Sprite AltSprite;

	public Sprite osimai;

	int cnt;
	
	int cashfadeint;
	float cashfadefloat;

	// Use this for initialization
	void Start () {

		this.gameObject.GetComponent<SpriteRenderer> ().enabled = false;

	}

	public void tikastart(){

		InvokeRepeating("tika",0f,0.01f);
	}

	public void tikaend(){

		 CancelInvoke("tika");
		 // The blink is cancelled first so it stops swapping sprites during the fade.
		 InvokeRepeating("tikaendfade",0f,0.001f);
	}

	/// <summary>
	/// Each call advances cnt, so the sprite becomes AltSprite on the 30th call and IdleSprite on
	/// the 60th, when cnt returns to 0 and the cycle repeats.
	/// </summary>
	void tika(){

		cnt++;
		
		if(cnt==30){
		
			gameObject.GetComponent<SpriteRenderer>().sprite = AltSprite;
		}
		
		if(cnt == 60){
		
			gameObject.GetComponent<SpriteRenderer>().sprite = IdleSprite;
			cnt = 0;
		}
	}

	/// <summary>
	/// Starts at full alpha and drops 0.01 per call, ending after about 100 calls by hiding the
	/// renderer, cancelling its own invoke and clearing cashfadeint for the next fade.
	/// </summary>
	bool tikaendfade(){
		
			if(cashfadeint==0){
				
				cashfadefloat = 1f;
				gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
				this.gameObject.GetComponent<SpriteRenderer>().enabled = true;

				cashfadeint = 1;
				
			}
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
			cashfadefloat-=0.01f;
			
			if(cashfadefloat<0){
				cashfadefloat = 0f;
				gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);

				this.gameObject.GetComponent<SpriteRenderer>().enabled = false;

				CancelInvoke("tikaendfade");
				cashfadeint = 0;
				return true;
			}
			
		return false;
		
	}

	/// <summary>
	/// The first call moves the object 24 units down, resets its scale and shows osimai at alpha 0;
	/// alpha then rises 0.01 per call until it passes 1. It never resets cashfadeint, so the next
	/// fade on this object skips its setup.
	/// </summary>
	public bool osimaifade(){

		if(cashfadeint==0){
			
			cashfadefloat = 0;
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y - 24, this.gameObject.transform.position.z);
            gameObject.GetComponent<SpriteRenderer>().sprite = osimai;
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			cashfadeint = 1;
			
		}
		gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
		cashfadefloat+=0.01f;
		
		if(cashfadefloat>1){
			cashfadefloat = 1f;
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			return true;
			
		}
		return false;
	}

	/// <summary>
	/// Same fade-in as osimaifade, but the object first moves 60 units down.
	/// </summary>
	public bool osimaifade2(){
		
		if(cashfadeint==0){
			
			cashfadefloat = 0;
			gameObject.transform.localScale =  new Vector3(1, 1, 1);
            gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y - 60, this.gameObject.transform.position.z);
            gameObject.GetComponent<SpriteRenderer>().sprite = osimai;
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			cashfadeint = 1;
			
		}
		gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
		cashfadefloat+=0.01f;
		
		if(cashfadefloat>1){
			cashfadefloat = 1f;
			gameObject.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfadefloat);
			this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			return true;
			
		}
		return false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
