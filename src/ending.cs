/*
 * Plays the ending chosen from saved progress. Start finds the save object, picks the player and
 * HAKASE objects, and sets endtype from megane and video. Update runs whitefade to completion,
 * then calls one of ed1 to ed4 every frame. Each ed method is a state machine on swState whose
 * steps poll helpers that return true when done. The fade helpers share cashintfade and
 * cashfloatfade, and the two HAKASE moves share hakaseint and hakasecnt, so only one of each may
 * run at a time; each resets its flag on finishing.
 */
using UnityEngine;

public class ending : MonoBehaviour {

	public GameObject alldata;
	public GameObject maincam;

	public GameObject SE;
	public GameObject BG;

	public GameObject player_obj;
	public GameObject BLACK;
	public GameObject BLACK2;

	public GameObject WHITE;
	
	public GameObject HAKASE;
	
	public GameObject cong;

	public GameObject endingrole;

	public GameObject maker;

	public int megane;

	public int video;

	public int endtype;

	float cashfloatfade;
	int cashintfade;
	int cashint;
	int cnt;
	
	float plx;
	float ply;
	float plz;
	
	/// <summary>
	/// Step index of the running ed method; a value past its last case leaves the ending idle.
	/// </summary>
	int swState;
	int waintcnt;
	
	int whiteflg;
	
	float hakaseX;
	float hakaseY;
	float hakaseZ;
	int hakaseint;
	int hakasecnt;
	// Use this for initialization
	
	void Awake(){
		
		// Every step moves or fades by a fixed amount per frame, so this rate sets their speed.
		Application.targetFrameRate = 60;
		
	}
	void Start () {
		
		maincam.GetComponent<Transform>().position = new Vector3(0,0,-10);
		cashintfade = 0;
		cashfloatfade = 0;

		waintcnt = 0;
		cashint = 0;
		swState = 0;

		alldata = GameObject.Find("ALLDATA");
		
		if(alldata==null){
			
			alldata = GameObject.Find("niseALDTA");
			
		}

		
		megane = alldata.GetComponent<saveData>().megane;
		video = alldata.GetComponent<saveData>().video;

		// item[4] equal to 2 forces video to 2 whatever the saved video value is.
		if(alldata.GetComponent<saveData>().item[4]==2){

			video = 2;

		}
		

		// HAKASEB or HAKASEA becomes HAKASE; either starts hidden and is shown by a later step of
		// the ed method.
		if(video==2){

			HAKASE = GameObject.Find("HAKASEB");
			HAKASE.GetComponent<SpriteRenderer>().enabled = false;
	        HAKASE.GetComponent<Transform>().position = new Vector3(0, 52, 0);
	    }else{

	        HAKASE = GameObject.Find("HAKASEA");
	        HAKASE.GetComponent<SpriteRenderer>().enabled = false;
	}



		if(megane==1){
			
			player_obj = GameObject.Find("PLAYER_M");
			
		} else{
			
			player_obj = GameObject.Find("PLAYER_N");
		}

        player_obj.GetComponent<Transform>().position = new Vector3(0,35,0);

        // For example megane 1 and video 2 give 3, which runs ed1, while 0 and 0 give 0 and run
        // ed4.
        endtype = megane + video;
		

	}

	// Update is called once per frame
	void Update () {

		// The white overlay must finish before any ending starts, because fadeout in the ed
		// methods uses the same fade state.
		if(whiteflg==0){ 
			   
			if(whitefade()){ whiteflg++;

			 }


		}else{

		switch(endtype){
		
		case 0:
			ed4();
			break;
		case 1:
			ed2();
			break;
		case 2:
			ed3();
			break;
		case 3:
			ed1();
			break;
			
		// Any endtype outside 0 to 3 only logs the value every frame and plays no ending.
		default:
			Debug.Log(endtype);
			break;
		
		}
		}
		
	}

	/// <summary>
	/// WHITE begins at alpha 1 and loses 0.01 per frame, so it returns true after about 100 frames,
	/// hidden and with cashintfade reset.
	/// </summary>
	bool whitefade(){
		
		if(cashintfade==0){
			
			cashfloatfade = 1f;
			WHITE.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.WHITE.GetComponent<SpriteRenderer>().enabled = true;
			cashintfade = 1;
			
		}
		WHITE.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
		cashfloatfade-=0.01f;
		
		if(cashfloatfade<0){
			cashfloatfade = 0f;
			cashintfade = 0;
			WHITE.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.WHITE.GetComponent<SpriteRenderer>().enabled = false;
			return true;
			
		}
		
		return false;
		
	}

	void ed1(){

		// cashint 0 marks the first call: the player's position is captured, its walk trigger set
		// and the music started, once per scene.
		if(cashint == 0){
			
			plx = player_obj.GetComponent<Transform>().position.x;
			ply = player_obj.GetComponent<Transform>().position.y;
			plz = player_obj.GetComponent<Transform>().position.z;
			cashint++;
			cnt = 0;
			player_obj.GetComponent<Animator>().SetTrigger("walk");
			BG.GetComponent<BgmPlayer>().musicstart();
		}

		AnimatorStateInfo aniInfo;
		
		switch (swState) {
			
		case 0:

			// The position is set before ply drops, so from y 35 the 97th frame places the player
			// at -13, leaves ply at -13.5 and ends the walk.
			player_obj.GetComponent<Transform>().position = new Vector3(plx, ply, plz);
			ply -=0.5f;
			
			if(ply<-13){
				
				player_obj.GetComponent<Animator>().SetTrigger("stop");
				swState++;
				cnt = 0;

			}
			
			break;
			
		case 1:

			// jump is triggered only on the step's first frame; the step then waits until animator
			// layer 0 is in the state named THEStop.
			if(cnt==0){
				
				player_obj.GetComponent<Animator>().SetTrigger("jump");
				
			}
			cnt++;
			
			aniInfo = player_obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			
			if(aniInfo.IsName("THEStop")){
				
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 2:

			// Cases 2, 4 and 9 only advance, each adding one frame between steps.
			swState++;
			break;
			
		case 3:

			SE.GetComponent<soundEffect>().startSe(16);
			HAKASE.GetComponent<SpriteRenderer>().enabled = true;
			
			swState++;
			break;
			
			
		case 4:
			
			swState++;
			break;

		case 5:
			
			// hakasejump sets its trigger and returns true at once, so this step lasts one frame.
			if(hakasejump()){
				
				swState++;				

			}

			break;

		case 6:

			if(endingrole.GetComponent<RoleIntro>().rolestart2()){

				swState++;

			}

			// sejump is set on every frame of this step, including the one in which rolestart2
			// finishes.
			player_obj.GetComponent<Animator>().SetTrigger("sejump");

			break;


		case 7:

			if(endingrole.GetComponent<RoleIntro>().allfade()){

				swState++;

			}

			break;

		case 8:

			if(BG.GetComponent<BgmPlayer>().fadeout()){

				swState++;

			}

			break;


		case 9:

			swState++;

			break;

		case 10:

			if(Input.GetMouseButtonDown(0)){


			}

			break;



			
		}

		
	}
	
	
	/// <summary>
	/// Walks and jumps like ed1, then fades BLACK in, shows cong and HAKASE, blinks cong, moves
	/// HAKASE right, waits on rolestart, fades the player out, moves HAKASE back, fades the music
	/// and runs cong's two osimai fades in turn.
	/// </summary>
	void ed2(){
		
		if(cashint == 0){
			
			plx = player_obj.GetComponent<Transform>().position.x;
			ply = player_obj.GetComponent<Transform>().position.y;
			plz = player_obj.GetComponent<Transform>().position.z;
			cashint++;
			cnt = 0;
			player_obj.GetComponent<Animator>().SetTrigger("walk");
			BG.GetComponent<BgmPlayer>().musicstart();
		}

		AnimatorStateInfo aniInfo;
		
		switch (swState) {
			
		case 0:
			
			player_obj.GetComponent<Transform>().position = new Vector3(plx, ply, plz);
			ply -=0.5f;
			
			if(ply<-13){
				
				player_obj.GetComponent<Animator>().SetTrigger("stop");
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 1:
			
			if(cnt==0){
				
				player_obj.GetComponent<Animator>().SetTrigger("jump");
				
			}
			cnt++;
			
			aniInfo = player_obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			
			if(aniInfo.IsName("THEStop")){
				
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 2:

			// fadeout leaves BLACK shown at full alpha after returning true.
			if(fadeout()){
				
				swState++;
				
			}
			
			break;
			
		case 3:

			this.cong.GetComponent<SpriteRenderer>().enabled = true;
			
			HAKASE.GetComponent<SpriteRenderer>().enabled = true;
			
			swState++;
			break;
			
		case 4:
			
			this.cong.GetComponent<FadingSpriteAnimator>().tikastart();
			swState++;
			break;
			
		case 5:
			
			if(hakasemove()){
				
				swState++;

			}
			break;
			
		case 6:
			
			if(endingrole.GetComponent<RoleIntro>().rolestart()){
				
				swState++;
				// The blink ends only once rolestart reports completion, which also starts cong's
				// fade-out on the invoke timer.
				this.cong.GetComponent<FadingSpriteAnimator>().tikaend();
			}

			break;

		case 7:
			
			if(charfade()){
				
				swState++;
				
			}
			break;

		case 8:
			
			// hakasemove2 recaptures HAKASE's current x, so after hakasemove left it at x0 + 19
			// these 20 frames bring it back to x0.
			if(hakasemove2()){
				
				swState++;
				
			}
			break;

		case 9:
			
			if(BG.GetComponent<BgmPlayer>().fadeout()){
				
				swState++;
				
			}
			break;

		case 10:
			
			if(this.cong.GetComponent<FadingSpriteAnimator>().osimaifade2()){
				
				swState++;
				
			}
			break;

		case 11:
			
			if(this.cong.GetComponent<FadingSpriteAnimator>().osimaifade()){
				
				swState++;
				
			}
			break;
			
		}
		
		
	}

	/// <summary>
	/// Same as ed2 except that cong is shown alone and HAKASE appears at step 4, placed at (-254,
	/// 88, 0) with its chan trigger set, before moving right.
	/// </summary>
	void ed3(){
		
		if(cashint == 0){
			
			plx = player_obj.GetComponent<Transform>().position.x;
			ply = player_obj.GetComponent<Transform>().position.y;
			plz = player_obj.GetComponent<Transform>().position.z;
			cashint++;
			cnt = 0;
			player_obj.GetComponent<Animator>().SetTrigger("walk");
			BG.GetComponent<BgmPlayer>().musicstart();
		}

		AnimatorStateInfo aniInfo;
		
		switch (swState) {
			
		case 0:
			
			player_obj.GetComponent<Transform>().position = new Vector3(plx, ply, plz);
			ply -=0.5f;
			
			if(ply<-13){
				
				player_obj.GetComponent<Animator>().SetTrigger("stop");
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 1:
			
			if(cnt==0){
				
				player_obj.GetComponent<Animator>().SetTrigger("jump");
				
			}
			cnt++;
			
			aniInfo = player_obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			
			if(aniInfo.IsName("THEStop")){
				
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 2:

			if(fadeout()){
				
				swState++;
				
			}
			
			break;
			
		case 3:
			
			this.cong.GetComponent<SpriteRenderer>().enabled = true;
			swState++;
			break;
			
		case 4:
			
			this.cong.GetComponent<FadingSpriteAnimator>().tikastart();
			HAKASE.GetComponent<Transform>().position = new Vector3(-254,88,0);
			
			HAKASE.GetComponent<SpriteRenderer>().enabled = true;
			
			hakasejump();
			
			swState++;
			break;
			
		case 5:
			
			if(hakasemove()){
				
				swState++;
				
			}
			break;
			
		case 6:
			
			if(endingrole.GetComponent<RoleIntro>().rolestart()){
				
				swState++;
				this.cong.GetComponent<FadingSpriteAnimator>().tikaend();
			}
			
			break;
			
		case 7:
			
			if(charfade()){
				
				swState++;
				
			}
			break;
			
		case 8:
			
			if(hakasemove2()){
				
				swState++;
				
			}
			break;
			
		case 9:
			
			if(BG.GetComponent<BgmPlayer>().fadeout()){
				
				swState++;
				
			}
			break;
			
		case 10:
			
			if(this.cong.GetComponent<FadingSpriteAnimator>().osimaifade2()){
				
				swState++;
				
			}
			break;
			
		case 11:
			
			if(this.cong.GetComponent<FadingSpriteAnimator>().osimaifade()){
				
				swState++;
				
			}
			break;
			
		}
		
		
	}
	
	/// <summary>
	/// The shortest ending: the walk stops at y -12, there is no player fade or return move for
	/// HAKASE, and only osimaifade runs after the music fades.
	/// </summary>
	void ed4(){

		if(cashint == 0){
			
			plx = player_obj.GetComponent<Transform>().position.x;
			ply = player_obj.GetComponent<Transform>().position.y;
			plz = player_obj.GetComponent<Transform>().position.z;
			cashint++;
			cnt = 0;
			player_obj.GetComponent<Animator>().SetTrigger("walk");
			BG.GetComponent<BgmPlayer>().musicstart();
		}

		AnimatorStateInfo aniInfo;
		
		switch (swState) {
			
		case 0:
			
			player_obj.GetComponent<Transform>().position = new Vector3(plx, ply, plz);
			ply -=0.5f;
			
			// From y 35 this ends on the 95th frame, with the player last placed at -12.
			if(ply<-12){
				
				player_obj.GetComponent<Animator>().SetTrigger("stop");
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 1:
			
			if(cnt==0){
				
				player_obj.GetComponent<Animator>().SetTrigger("jump");
				
			}
			cnt++;
			
			aniInfo = player_obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			
			if(aniInfo.IsName("THEStop")){
				
				swState++;
				cnt = 0;
				
			}
			
			break;
			
		case 2:
			
			if(fadeout()){
				
				swState++;
				
			}
			
			break;

		case 3:

			this.cong.GetComponent<SpriteRenderer>().enabled = true;

			HAKASE.GetComponent<SpriteRenderer>().enabled = true;

			swState++;
			break;

		case 4:

			this.cong.GetComponent<FadingSpriteAnimator>().tikastart();

			swState++;
			break;

		case 5:
			
			if(hakasemove()){
				swState++;
				
			}
			break;

		case 6:
			if(endingrole.GetComponent<RoleIntro>().rolestart()){
				
				swState++;
				this.cong.GetComponent<FadingSpriteAnimator>().tikaend();

			}

			break;
			
		case 7:

			swState++;

			break;

		case 8:

			if(BG.GetComponent<BgmPlayer>().fadeout()){

				swState++;

			}

			break;

		case 9:

			if(this.cong.GetComponent<FadingSpriteAnimator>().osimaifade()){
				
				swState++;
				
			}

			break;
			
		}
		
		
	}

	/// <summary>
	/// Returns true on the 32nd call, because the test for more than 30 comes before the increment,
	/// then resets waintcnt for the next wait.
	/// </summary>
	bool waitF(){
		
		if(waintcnt==0){
			
		}
		if(waintcnt>30){
			waintcnt = 0;
			return true;
		}
		waintcnt++;
		
		return false;
	}

	/// <summary>
	/// BLACK starts at alpha 0 and gains 0.01 per call, returning true after about 100 calls with
	/// BLACK fully opaque and cashintfade reset.
	/// </summary>
	bool fadeout(){
		
		if(cashintfade==0){
			
			cashfloatfade = 0;
			BLACK.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.BLACK.GetComponent<SpriteRenderer>().enabled = true;

			cashintfade = 1;
			
		}


		BLACK.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
		cashfloatfade+=0.01f;
		
		if(cashfloatfade>1){
			cashfloatfade = 1f;
			cashintfade = 0;
			BLACK.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.BLACK.GetComponent<SpriteRenderer>().enabled = true;
			return true;
			
		}
		
		return false;
		
	}

	bool fadeout2(){
		
		if(cashintfade==0){
			
			cashfloatfade = 0;
			
			BLACK2.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.BLACK2.GetComponent<SpriteRenderer>().enabled = true;
			
			cashintfade = 1;

		}
		
		
		BLACK2.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
		cashfloatfade+=0.01f;
		
		if(cashfloatfade>1){
			cashfloatfade = 1f;
			cashintfade = 0;
			BLACK2.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.BLACK2.GetComponent<SpriteRenderer>().enabled = true;
			return true;
			
		}
		
		return false;
		
	}

	/// <summary>
	/// The first call stores HAKASE's position; each call places it, then adds 1 to x, so across 20
	/// calls it sits at x0 to x0 + 19 and the 20th returns true.
	/// </summary>
	bool hakasemove(){
		
		
		if(hakaseint==0){
			
			hakasecnt=0;
			hakaseint++;
			hakaseX = HAKASE.GetComponent<Transform>().position.x;
			hakaseY = HAKASE.GetComponent<Transform>().position.y;
			hakaseZ = HAKASE.GetComponent<Transform>().position.z;

		}


		
		HAKASE.GetComponent<Transform>().position = new Vector3(hakaseX, hakaseY, hakaseZ);
		hakaseX +=1;
		
		hakasecnt++;
		
		if(hakasecnt==20){
			hakasecnt = 0;
			hakaseint = 0;
			return true;
		}
		return false;
	}

	bool hakasemove2(){
		
		
		if(hakaseint==0){
			hakasecnt=0;
			hakaseint++;
			hakaseX = HAKASE.GetComponent<Transform>().position.x;
			hakaseY = HAKASE.GetComponent<Transform>().position.y;
			hakaseZ = HAKASE.GetComponent<Transform>().position.z;
		}
		
		HAKASE.GetComponent<Transform>().position = new Vector3(hakaseX, hakaseY, hakaseZ);
		hakaseX-=1;
		
		hakasecnt++;
		
		if(hakasecnt==20){
			hakasecnt = 0;
			hakaseint = 0;
			return true;
		}
		return false;
	}

	/// <summary>
	/// The player starts at alpha 1 and loses 0.01 per call; after about 100 calls it returns true
	/// with the renderer still enabled at alpha 0.
	/// </summary>
	bool charfade(){
		
		if(cashintfade==0){
			
			cashfloatfade = 1f;
			this.player_obj.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.player_obj.GetComponent<SpriteRenderer>().enabled = true;
			
			cashintfade = 1;
			
		}
		player_obj.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
		cashfloatfade-=0.01f;
		
		if(cashfloatfade<0){
			cashfloatfade = 0f;
			cashintfade = 0;
			player_obj.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f, cashfloatfade);
			this.player_obj.GetComponent<SpriteRenderer>().enabled = true;
			
			return true;
			
		}
		
		return false;
		
	}

	bool hakasejump(){
		
		HAKASE.GetComponent<Animator>().SetTrigger("chan");
		
		return true;
	}

}
