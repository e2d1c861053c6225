/*
 * Runs a point-and-click escape room one frame at a time, driven by a state number stored on the
 * saveData component. State 10 plays a timed opening and fades a black cover out. State 0 sends
 * each left click through two 2D point tests: the main camera for room objects, and the sub camera
 * for arrows, inventory, the character and help. The other states run zoom windows, a
 * clicked-through monitor scene, object animations and the exit fade. Most branches call charWnd
 * to queue a face, a message and a frame count, and the face block at the top of Update counts
 * those frames down. nowEquip, nowEnquipObj and cashObj carry data from one click into later
 * states.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickChk : MonoBehaviour
{

	/// <summary>
	/// Id of the equipped item, -1 when nothing is equipped. It is set from useItem.itemId when an
	/// inventory slot is clicked and passed to event objects to test whether they accept it. Every
	/// branch that uses up the item sets it back to -1 and hides itemCur.
	/// </summary>
	private int nowEquip = -1;
	/// <summary>
	/// Screen position of the current click, shared by the main-camera and sub-camera point tests.
	/// </summary>
	private Vector2 clickPos;
	public GameObject cam;
	public GameObject alldata;
	public GameObject itemCur;
	public GameObject itemWnd;
	public GameObject SE;
	public GameObject SE_second;
	public GameObject faceChar;
	public GameObject msgWnd;
	public GameObject bgm;
	public GameObject black;
	public GameObject WHITE;
	private int endflg;

	private int cntOp;
	private float cashfloat;
	private GameObject cashGameObj;
	/// <summary>
	/// Inventory collider of the equipped item. It is assigned together with nowEquip, and
	/// consuming branches call itemStateCheck on it.
	/// </summary>
	private Collider2D nowEnquipObj;
	/// <summary>
	/// Set on every _mapEvent hit before the name checks. States 2, 4, 7, 8 and 9 later read
	/// y_book, cardReader, PottedPlant and keyhole data from it.
	/// </summary>
	private Collider2D cashObj;
	private Camera subCam;

	/// <summary>
	/// Face requested by charWnd or by a zoom window. The face block applies it when it differs
	/// from oldfacetype.
	/// </summary>
	private int facetype;
	/// <summary>
	/// Face id returned by faceChar.changeFace, compared with facetype each frame.
	/// </summary>
	private int   oldfacetype;
	/// <summary>
	/// Frames since the face last changed or since the last charWnd call.
	/// </summary>
	private int      faceCount;
	/// <summary>
	/// Frame limit for the current face. Once faceCount goes past it, the face returns to 0 and the
	/// message is cleared. The default is 60.
	/// </summary>
	private int      faceCounType = 60;
	/// <summary>
	/// 1 while a zoom window is open. The face countdown is frozen then, so the window's face stays
	/// until the window is closed.
	/// </summary>
	private int itemWndflg = 0;

	/// <summary>
	/// Source of the open zoom window: 1 for a map object, 2 for an inventory item. It picks the
	/// open and close sounds and decides whether the y_book pickup runs when the window closes.
	/// </summary>
	private int msgorwnd = 0;

	/// <summary>
	/// One-shot latch so a multi-frame state starts its sound only on its first frame. Each state
	/// clears it back to 0 when its animation reports completion.
	/// </summary>
	private int itemwndse = 0;


	/// <summary>
	/// Set by the click that closes a zoom window in state 2, and held until deleteWnd reports 1.
	/// </summary>
	private int deletefg = 0;
	/// <summary>
	/// State 8 latch: 0 while waiting for the click, 1 while mohuJump runs.
	/// </summary>
	private int clickfg = 0;
	/// <summary>
	/// Becomes 1 after the first successful JIHANBTN press, which limits the press to once. This
	/// class never resets it.
	/// </summary>
	private int pushjihanfg = 0;
	private Sprite         itemwndsp;
	private string         itemwndcom;

	//画面スクロール
	private int moveX;
	private int moveY;

	//踏む踏まないメッセージ
	private string    cashstring;
	private int    cashfacetype;
	/// <summary>
	/// Scratch value. The help message, the _msgSeFace sound, the opening and fadeout() all reuse
	/// it. fadeout() treats 0 as "start the fade", so the exit click sets it to 0 on entering state 12.
	/// </summary>
	private int    cashint;

	/// <summary>
	/// Step of the monitor scene in state 6, advanced by one on each click.
	/// </summary>
	private int cntMovie;

	//*************
	//ゲーム開始
	void Awake ()
	{
		// The sub camera is found by object name, so a scene without SUBCAMERA fails here. The
		// face sprite variant follows megane. State 10 makes the opening run first, and the
		// enabled black cover makes the opening start fully black.
		subCam = GameObject.Find ("SUBCAMERA").GetComponent<Camera> ();
		this.faceChar.GetComponent<faceChar> ().setSprite (alldata.GetComponent<saveData> ().megane);
		alldata.GetComponent<saveData> ().changeState (10);
		black.GetComponent<SpriteRenderer> ().enabled = true;
	
	}


	//*************
	//ゲーム開始
	void Start ()
	{
		// Frame counter for the opening in state 10.
		cntOp = 0;
		// Timings in this class are counted in frames, so at 60 fps a charWnd time of 120 lasts
		// about two seconds.
		Application.targetFrameRate = 60;
	}

	//*************
	//1Fごとに送られてくる処理
	void Update ()
	{
	
		//顔表示処理
		//注意！！　ポップアップが開いていたら顔を戻さない！
		if (itemWndflg == 0) { 	
			// charWnd only stores the face; the face is applied here on the next frame. For
			// example, charWnd(3, msg, 120) changes the face on that next frame. The face then
			// resets once faceCount reaches 121, about two seconds later.
			if (facetype != oldfacetype) {
				oldfacetype = this.faceChar.GetComponent<faceChar> ().changeFace (facetype);
				faceCount = 0;
			} else {
				faceCount++;
			}
			// Zoom windows leave faceCounType 0 and faceCount 1. The first frame after itemWndflg
			// returns to 0 therefore resets the face and clears the message.
			if (faceCount > faceCounType) {
				facetype = 0;
				faceCount = 0;
				faceCounType = 60;
				this.msgWnd.GetComponent<msgWnd> ().deletMsg ();
			}
		}

//通常操作中
		if (alldata.GetComponent<saveData> ().getState () == 0) { 

			Collider2D hit;
			Collider2D subHit;
			if (Input.GetMouseButtonDown(0)) {
				clickPos = Input.mousePosition;
				// OverlapPoint returns a single collider, so only one of several overlapping
				// objects receives the click.
				hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(clickPos));
				if (hit != null) {
					// Picking up an item lowers the anger counter by one (not below 0), adds the
					// item with value 1, and shows the item's own face and text for 180 frames.
					if (hit.tag == "_mapItem") {
						if (this.faceChar.GetComponent<faceChar>().gekioko >  0) {
							this.faceChar.GetComponent<faceChar>().gekioko -= 1;
						}
						SE.GetComponent<soundEffect>().startSe(4); 	//SE
						alldata.GetComponent<saveData>().setItem (hit.GetComponent<mapItem> ().getItem (), 1);
						charWnd (hit.GetComponent<mapItem> ().facetype, hit.GetComponent<mapItem> ().getString (), 180);
						// Picking up MEGANE switches megane to 1, swaps the face sprite set, and
						// asks meganeChange to update the scene.
						if (hit.name == "MEGANE") {
							alldata.GetComponent<saveData> ().megane = 1;
							this.faceChar.GetComponent<faceChar> ().setSprite (alldata.GetComponent<saveData> ().megane);
							alldata.GetComponent<meganeChange> ().meganeChangeCHK ();
						}
					} else if (hit.tag == "_mapEvent") {
						cashObj = hit;
						if (hit.name == "ANA") {
							// anaNeco.usedItem returns a result code. Only code 1 uses up the
							// equipped item; codes 2 to 4 just respond, and any other value gives
							// no response.
							switch (hit.GetComponent<anaNeco> ().usedItem (nowEquip)) {
							case 1:
								nowEnquipObj.GetComponent<useItem> ().itemStateCheck ();
								itemCur.GetComponent<SpriteRenderer> ().enabled = false;
								nowEquip = -1;
								SE.GetComponent<soundEffect>().startSe(10);
								charWnd (10, "なんかでてきたー！", 120);
								break;
							case 2:
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd (3, "中になにかいるー！", 120);
								break;
							case 3:
								SE.GetComponent<soundEffect>().startSe(4);
								charWnd (1, "かぎだー", 120);
								break;
							case 4:
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd (2, "ねこかなー？", 120);
								break;
							}
						} else if (hit.name == "CHK") {
							// eawaseAn state 0 opens a zoom window. The window's sprite and
							// comment are stored, the face is chosen, then state 1 with msgorwnd 1
							// and itemWndflg 1 starts the open animation. UEKI, CARDREADER, rope
							// events and inventory items open windows the same way.
							switch (hit.GetComponent<eawaseAn> ().getNowState()) {
							case 0:
								//zoomup
								itemwndsp = hit.GetComponent<eawaseAn> ().zoomupSp;
								itemwndcom = "暗号かなー？";
								facetype = 2;
								alldata.GetComponent<saveData> ().changeState (1);
								msgorwnd = 1;
								itemWndflg = 1;
								break;
							case 1:
								SE.GetComponent<soundEffect>().startSe(4);
								hit.GetComponent<eawaseAn> ().getJarashi ();
								charWnd (1, "ねこじゃらしー！", 120);
								break;
							case 2:
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd (6, "からっぽ！", 120);
								break;
							}
						} else if (hit.name == "DEGUCHI") {
							// The first click before opendoorfg is set calls opendoor. Once the
							// flag is set, a click starts the exit.
							if (alldata.GetComponent<saveData>().opendoorfg) { 
								SE_second.GetComponent<soundEffect>().startSe(7); 
								charWnd(6, "だっしゅつー！", 120);
								// endflg adds 1 when item[4] equals 2 and 2 when megane is 1,
								// giving 0 to 3. With both set it is 3.
								endflg = 0;
								if (alldata.GetComponent<saveData>().item[4] == 2) {
									endflg++;
								}
								if (alldata.GetComponent<saveData>().megane == 1) {
									endflg = endflg + 2;
								}
								// State 12 makes Update run the BGM fade and the white fade until
								// the end scene loads.
								alldata.GetComponent<saveData>().changeState(12);
								cashint = 0;
								switch (endflg) {
									case 3:
                                    break;
                                    case 2:
                                    break;
                                    case 1:
                                    break;
                                    case 0:
                                    break;
                                }
							} else {
								SE.GetComponent<soundEffect>().startSe(4);
								charWnd(2, "あいたー！", 120);
								hit.GetComponent<deguchi>().opendoor(); 
							}
						} else if (hit.name == "TESTOBJ") {
							hit.GetComponent<dba>().test(); 

						} else if (hit.name == "TEPPAN") {
							//使ってみる。
							if (hit.GetComponent<teppan>().useditem(nowEquip) == 1) { 
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(1, "ぱかっ", 120);
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(2, "ねじどまってるなー", 120);
							}
						} else if (hit.name == "KEYHOLE") {
							//使ってみる。
							if (hit.GetComponent<keyhole>().useditem(nowEquip) == 1) { 
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
								SE.GetComponent<soundEffect>().startSe(19);
								charWnd(7, "かちゃっ", 120);
								alldata.GetComponent<saveData>().changeState(9);
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								if (alldata.GetComponent<saveData>().item[8] == 2) {
									charWnd(1, "鍵刺さったなー", 120);
								} else {
									charWnd(2, "鍵穴かなー？", 120);
								}
							}
						} else if (hit.name == "MOHUNEKO") {			 
							SE.GetComponent<soundEffect>().startSe(1);
							if (alldata.GetComponent<saveData>().growUpNeko == false) {
								charWnd(1, "もふもふー", 120);
							} else {
								charWnd(1, "びっくりもふもふー", 120);
							}
						} else if (hit.name == "UEKI") {			 
							// Three cases, checked in this order: item[5] equal to 2 gives only a
							// message; an equipped item 5 waters the plant, uses the item up and
							// enters state 7; anything else opens the plant's zoom window.
							if (alldata.GetComponent<saveData>().item[5] == 2) {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(3, "へんなのだー", 120);
							} else if (nowEquip == 5) {
								hit.GetComponent<PottedPlant>().useItem(nowEquip);
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
								SE.GetComponent<soundEffect>().startSe(15);
								charWnd(1, "じゃばー", 120);
								alldata.GetComponent<saveData> ().changeState (7);
							} else {
								//zoomup
								itemwndsp = hit.GetComponent<PottedPlant> ().zoomupSp;
								itemwndcom = "土がはいってる！・・・かわいてるー。";
								facetype = 2;
								alldata.GetComponent<saveData> ().changeState (1);
								msgorwnd = 1;
								itemWndflg = 1;
							}
						} else if (hit.name == "monitor") {			 
							SE.GetComponent<soundEffect>().startSe(1);
							charWnd(hit.GetComponent<smallMonitor>().rface(), hit.GetComponent<smallMonitor>().rStr(), 180);
						} else if (hit.name == "monitorRimoCon") {
							// Checked only after plugon is set. In order: monitor_end or item[4]
							// equal to 2 gives the no-reaction message, and only an equipped item
							// 4 starts the scene.
							if (alldata.GetComponent<saveData>().plugon) {
								//すでに電源がオンになっている場合で、要素取得済（リモコンは回収していない）
								if (alldata.GetComponent<saveData>().monitor_end) {
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(2, "もー反応しないや", 120);

								} else if (alldata.GetComponent<saveData>().item[4] == 2) {
									//リモコン回収してあり、リアクションを終了した場合（リモコンももう電源入っててもリアクションしない）
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(2, "もー反応しないや", 120);

								} else if(nowEquip == 4) {
									//正常にリアクションを起こす場合
									itemCur.GetComponent<SpriteRenderer>().enabled = false;
									// item[4] is marked 2 here before itemStateCheck runs. This
									// same value later blocks a repeat and adds 1 to endflg at the
									// exit.
									alldata.GetComponent<saveData>().item[4] = 2; 
									nowEnquipObj.GetComponent<useItem>().itemStateCheck();
									nowEquip = -1;
									SE.GetComponent<soundEffect>().startSe(11);
									hit.GetComponent<rimocon>().dengenchk();
									charWnd(1, "ついた！", 180);
									// State 6 runs the monitor scene one click at a time, on the
									// monitorBig object cached on the next line.
									alldata.GetComponent<saveData>().changeState(6);
									cashGameObj = GameObject.Find ("monitorBig");
									alldata.GetComponent<saveData>().video = 2;
								} else {
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(8, "無反応！！", 60);
								}
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(2, "スイッチじゃないっぽい。", 60);
							}

						} else if (hit.name == "monitorLight") {
							// monitorChk returns 1 to 3, and each value has its own face and
							// message. Other values give no response.
							switch (hit.GetComponent<monitorDengen>().monitorChk()) {
							case 1:
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(1, "おふ！", 180);
								break;
							case 2:
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(5, "すたんばーい！", 180);
								break;
							case 3:

								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(8, "おん！", 180);
								break;
							}
						} else if (hit.name == "conPLUG") {
							// Once plugon is true, clicking the plug does nothing.
							if (alldata.GetComponent<saveData>().plugon == false) {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(6,"ぐさっ！",180);
								hit.GetComponent<concent>().pushPlug();
							}
						} else if (hit.name == "HAKO") {
							// Gated on item[6] equal to 2. The first click opens the box and calls
							// onBronze. Later clicks only give a message.
							if (alldata.GetComponent<saveData>().item[6] == 2) {
								if (alldata.GetComponent<saveData>().hakoOpenFg == false) {
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(2, "あけちゃうよー", 180);
									hit.GetComponent<hako>().open();
									alldata.GetComponent<saveData>().hakoOpenFg = true;
									hit.GetComponent<hako>().onBronze();
								} else {
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(2, "ねこいれ？", 180);
								}
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(hit.GetComponent<mapEvent>().facetype, hit.GetComponent<mapEvent>().getString(), 180);
							}
						} else if (hit.name == "HARIGANE") {
							// With item[6] equal to 2 this click has no effect. Otherwise
							// harigane.usedItem decides whether the equipped item is used up.
							if (alldata.GetComponent<saveData>().item[6] == 2) {
							} else  if (hit.GetComponent<harigane>().usedItem(nowEquip) == 1) {
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								SE.GetComponent<soundEffect>().startSe(10);
								charWnd(6, "ちょきーん！", 180);
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(10, "はりがねでがっちりー。", 120);
							}
						} else if (hit.name == "JIHANBTN") {
							// Needs item[0] equal to 2 and item[5] equal to 0. pushjihanfg then
							// allows a single press, and later presses only point to the output
							// slot.
							if (alldata.GetComponent<saveData>().item[0] == 2) {
								if (alldata.GetComponent<saveData>().item[5] == 0) {
									if (pushjihanfg == 0) {
										SE.GetComponent<soundEffect>().startSe(13);
										charWnd(7, "なにがでるかなー。", 120);
										hit.GetComponent<jihanBtn>().pushJihanSw();
										pushjihanfg = 1;
									} else if (pushjihanfg == 1) {
										SE.GetComponent<soundEffect>().startSe(1);
										charWnd(6, "取り出し口をみてみよー！", 120);
									}
								} else {
									SE.GetComponent<soundEffect>().startSe(1);
									charWnd(2, "おかねもうないよー。", 120);
								}
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(1, "おかね入れないとだめかなー。", 120);
							}
						} else if (hit.name == "insertCoin") {
							// jihan.insertCoin returns 1 when it accepts the equipped item.
							// Otherwise the message depends on whether item[0] is already 2.
							if (hit.GetComponent<jihan>().insertCoin(nowEquip) == 1) {
								SE.GetComponent<soundEffect>().startSe(10);
								charWnd(1, "ちゃりーん！", 120);
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
							} else if (alldata.GetComponent<saveData>().item[0] == 2) {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(2, "もうおかねないよー", 120);
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(2, "コインいれるのかな？", 120);
							}
						} else if (hit.name == "doorbtn") {
							hit.GetComponent<openDoorBTN>().opendoorSw();
							SE.GetComponent<soundEffect>().startSe(9);
							charWnd(1, "ぽちっ！", 180);
						} else if (hit.name == "SUZUCHK") {
							// Once item[2] is 2 the object only gives a message. Before that,
							// BellChecker.usedItem decides whether the equipped item is used up.
							if (alldata.GetComponent<saveData>().item[2] == 2) {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(1, "りんりん♪",60);
							} else if (hit.GetComponent<BellChecker>().usedItem(nowEquip) == 1) {
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								SE.GetComponent<soundEffect>().startSe(10);
								charWnd(6, "くっついた！\nうごいた！", 180);
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(0, "ちっちゃい穴。",60);
							}
						} else if (hit.name == "CARDREADER") {
							// Checked in order: once cleared, the click opens a zoom window. While
							// the switch is on, the camera goes to the code panel and arrows lock.
							// When an accepted item is used, the switch turns on and state 5 waits
							// for a click.
							if (alldata.GetComponent<saveData>().cardreader_clear) {
								itemwndsp = hit.GetComponent<cardReader>().zoomupSp;
								itemwndcom = "６ってなんだろ？";
								facetype = 11;
								alldata.GetComponent<saveData>().changeState(1);
								msgorwnd = 1;
								itemWndflg = 1;
							} else  if (alldata.GetComponent<saveData>().cardreader_sw_on) {
								charWnd(2, "パスワードかー", 120);
								SE.GetComponent<soundEffect>().startSe(1);
								alldata.GetComponent<saveData>().nomove = 1;
								cam.GetComponent<moveCamera>().movePoint(47,  -1763);
							} else if (hit.GetComponent<cardReader>().usedItem(nowEquip) == 1) {
								nowEnquipObj.GetComponent<useItem>().itemStateCheck();
								SE.GetComponent<soundEffect>().startSe(11);
								charWnd(1, "ぴっ！", 180);
								itemCur.GetComponent<SpriteRenderer>().enabled = false;
								nowEquip = -1;
								alldata.GetComponent<saveData>().changeState(5);
								alldata.GetComponent<saveData>().cardreader_sw_on = true;
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								charWnd(2, "カードリーダー？",60);
							}
						} else if (hit.GetComponent<mapEvent> ().rope == 1) {
							itemwndsp = hit.GetComponent<mapEvent> ().itemWndSp;
							itemwndcom = hit.GetComponent<mapEvent> ().eventstring;
							facetype = hit.GetComponent<mapEvent> ().facetype;
							alldata.GetComponent<saveData> ().changeState (1);
							msgorwnd = 1;
							itemWndflg = 1;
						} else {
							// A plain event click also lowers the anger counter by one, like an
							// item pickup.
							if (this.faceChar.GetComponent<faceChar>().gekioko >  0) {
								this.faceChar.GetComponent<faceChar>().gekioko -= 1;
							}
							SE.GetComponent<soundEffect>().startSe(1);
							charWnd (hit.GetComponent<mapEvent> ().facetype, hit.GetComponent<mapEvent> ().getString (), 180);
						}
					} else if (hit.tag == "_moveBTN") {
						moveX = hit.GetComponent<moveDirect> ().getX ();
						moveY = hit.GetComponent<moveDirect> ().getY ();
						// With messageFlag 1, the face and message are chosen from nekoishiPass.
						// Otherwise any current face and message are cleared at once.
						if (hit.GetComponent<moveDirect>().messageFlag == 1) {
							cashint = alldata.GetComponent<saveData>().nekoishiPass;
							cashfacetype = hit.GetComponent<moveDirect>().getface(cashint);
							cashstring = hit.GetComponent<moveDirect>().getmsg(cashint);
							charWnd (cashfacetype, cashstring , 60 );
						} else {
							facetype = 0;
							faceCount = 0;
							faceCounType = 60;
							this.msgWnd.GetComponent<msgWnd> ().deletMsg ();
						}
						// moverimit is copied into nomove, so this button can lock or unlock the
						// room arrows.
						alldata.GetComponent<saveData> ().nomove = hit.GetComponent<moveDirect> ().moverimit;
						SE.GetComponent<soundEffect>().startSe(0); //SE
						cam.GetComponent<moveCamera> ().movePoint (moveX, moveY);

					} else if (hit.tag == "_ishiNecoBTN") {
						// These buttons stop responding, apart from a sound, once nekoishiPass is
						// 1. SW checks the entered code; every other button adds a digit through
						// dispNum.
						if (alldata.GetComponent<saveData> ().nekoishiPass != 1) {
							if (hit.name == "SW") {
								if (hit.GetComponent<nekoIshiMgr>().passChk() == 1) {
									SE.GetComponent<soundEffect>().startSe(6);
									hit.GetComponent<nekoIshiMgr>().right();
									alldata.GetComponent<saveData>().nekoishiPass = 1;
									charWnd(1,  "あたった！" , 60);
								} else {
									SE.GetComponent<soundEffect>().startSe(7);
									charWnd(7,  "まちがったー" , 60);
								}
							} else {
								SE.GetComponent<soundEffect>().startSe(1);
								hit.GetComponent<dispNum> ().pushNum ();
								charWnd(6,  "ぽちっ。" , 60);

							}
						} else {
							SE.GetComponent<soundEffect>().startSe(1);
						}
					} else if (hit.tag == "_msgSeFace") {
						// The object's sound index is kept in cashint, which fadeout also uses.
						cashint = hit.GetComponent<faceMsgSe>().se;
						cashfacetype = hit.GetComponent<faceMsgSe>().face;
						cashstring = hit.GetComponent<faceMsgSe>().msg;
						SE.GetComponent<soundEffect>().startSe(cashint);
						charWnd (cashfacetype, cashstring ,60 );
					} else if (hit.tag == "_eawase") {
						// Each press changes the picture while eawase is 0. After that, only a
						// message is shown.
						if (alldata.GetComponent<saveData>().eawase == 0) {
							hit.GetComponent<eawase>().pushBTN();
							SE.GetComponent<soundEffect>().startSe(1);
							charWnd(10, "かわる！",120);
						} else {
							charWnd(2, "かわんなくなっちゃったー",120);
						}
					} else if (hit.tag == "_cardNumBtn") {
						SE.GetComponent<soundEffect>().startSe(1);
						// Every press plays sound 1. When pushID returns 1, the camera returns,
						// the reader is marked cleared, the arrows unlock and state 4 plays the
						// reader animation.
						if (hit.GetComponent<cardNumBtn>().pushID() == 1) {
							SE.GetComponent<soundEffect>().startSe(2);
							cam.GetComponent<moveCamera> ().movePoint (48,  -1500);
							alldata.GetComponent<saveData>().cardreader_clear = true;
							alldata.GetComponent<saveData>().nomove = 0;
							alldata.GetComponent<saveData>().changeState(4);
						}
					}
				}//*************

				// The second test uses the same click through the sub camera. It runs even when
				// the main test already handled the click or changed the state in this frame.
				subHit = Physics2D.OverlapPoint (subCam.ScreenToWorldPoint (clickPos));
				if (subHit != null) { //*************

					if (subHit.tag == "_moveArrow") { //画面移動

						// Arrows are ignored while nomove is not 0. A move clears the face and
						// message right away.
						if (alldata.GetComponent<saveData>().nomove == 0) {
							SE.GetComponent<soundEffect>().startSe(0); //SE 
							cam.GetComponent<moveCamera> ().nextRoom (subHit.GetComponent<moveArrow> ().Direction); 
							facetype = 0;
							faceCount = 0;
							faceCounType = 60;
							this.msgWnd.GetComponent<msgWnd> ().deletMsg ();
						}
					} else if (subHit.tag == "_useItem") { //アイテム指定
						// The first click on a slot equips that item and moves itemCur onto the
						// slot. A second click on the same slot opens its description window with
						// msgorwnd 2.
						if (nowEquip != subHit.GetComponent<useItem> ().itemId) {
							SE.GetComponent<soundEffect>().startSe(1);
							itemCur.GetComponent<SpriteRenderer> ().enabled = true;
							itemCur.GetComponent<Transform> ().position = new Vector3 (
								subHit.GetComponent<Transform> ().position.x, subHit.GetComponent<Transform> ().position.y, 1f);
							nowEquip = subHit.GetComponent<useItem> ().itemId;
							nowEnquipObj = subHit;
						} else {
							itemwndsp = subHit.GetComponent<useItem> ().itemWndSp;
							itemwndcom = subHit.GetComponent<useItem> ().itemComment;
							facetype = subHit.GetComponent<useItem>().facepaturn;
							alldata.GetComponent<saveData>().changeState(1);
							msgorwnd = 2;
							itemWndflg = 1;
						}
					} else if (subHit.tag == "char") {//キャラクターを叩いた
						// Tapping the character raises the anger counter through itagaru.
						this.itagaru();
					} else if (subHit.tag == "HELPBTN") {//ヘルプ画面へ
						SE.GetComponent<soundEffect>().startSe(4); //SE
						subHit.GetComponent<helpBtn>().goHelp();
						// State 11 shows help until HELPBTN is clicked again.
						alldata.GetComponent<saveData>().changeState(11);
					}
				}
			}
		} else if (alldata.GetComponent<saveData>().getState () == 1) { //zoomup
			// Inventory windows use sounds 2 and 3 and map windows use sound 1. Apart from that,
			// the two branches are the same.
			if (msgorwnd == 2) {
				if (itemwndse == 0) {
					SE.GetComponent<soundEffect>().startSe(2); //SE
					itemwndse = 1;
				}
				// animeWnd is called every frame until it returns 1. Then the content is shown and
				// state 2 waits for a click. Setting faceCounType 0 and faceCount 1 makes the face
				// reset on the first frame after the window closes.
				if (this.itemWnd.GetComponent<itemWnd> ().animeWnd () == 1) {
					this.itemWnd.GetComponent<itemWnd> ().dispSPandCom (itemwndsp, itemwndcom);
					alldata.GetComponent<saveData> ().changeState (2);
					itemwndse = 0;
					this.faceChar.GetComponent<faceChar>().changeFace(facetype);
					faceCounType = 0;
					faceCount = 1;
				}
			} else if (msgorwnd == 1) {
				if (itemwndse == 0) {
					SE.GetComponent<soundEffect>().startSe(1); //SE
					itemwndse = 1;
				}
				if (this.itemWnd.GetComponent<itemWnd> ().animeWnd () == 1) {
					this.itemWnd.GetComponent<itemWnd> ().dispSPandCom (itemwndsp, itemwndcom);
					alldata.GetComponent<saveData> ().changeState (2);
					itemwndse = 0;
					this.faceChar.GetComponent<faceChar>().changeFace(facetype);
					faceCounType = 0;
					faceCount = 1;
				}
			}

		} else if (alldata.GetComponent<saveData>().getState () == 2) { //zoomup継続中
			// A click starts the close animation and, by clearing itemWndflg, restarts the face
			// countdown.
			if (Input.GetMouseButtonDown(0)) {
				deletefg = 1;
				itemWndflg = 0;
			}
			if (msgorwnd == 2 && deletefg == 1) {
				if (itemwndse == 0) {
					SE.GetComponent<soundEffect>().startSe(3); //SE
					itemwndse = 1;
				}
				if (this.itemWnd.GetComponent<itemWnd> ().deleteWnd () == 1) {
					alldata.GetComponent<saveData> ().changeState (0);
					itemwndse = 0;
					deletefg = 0;
					msgorwnd = 0;
				}
			}
			if (msgorwnd == 1 && deletefg == 1) {
				if (itemwndse == 0) {
					SE.GetComponent<soundEffect>().startSe(1); //SE
					itemwndse = 1;
				}
				if (this.itemWnd.GetComponent<itemWnd> ().deleteWnd () == 1) {
					alldata.GetComponent<saveData> ().changeState (0);
					itemwndse = 0;
					deletefg = 0;
					msgorwnd = 0;
					// Clicking y_book opens a window first. The book is only added to the items,
					// with its message, after that window has closed.
					if (cashObj.name == "y_book") {
						SE.GetComponent<soundEffect>().startSe(4); //SE
						cashObj.GetComponent<mapItem>().getItem();
						alldata.GetComponent<saveData>().setItem(cashObj.GetComponent<mapItem>().getItem(), 1);
						charWnd(cashObj.GetComponent<mapItem>().facetype, cashObj.GetComponent<mapItem>().getString(), 180);
						cashObj = null;
					}
				}
			}
		} else if (alldata.GetComponent<saveData>().getState () == 4) { //カードリーダー解除演出
			// cashObj still points to the last _mapEvent collider clicked, and a cardReader is
			// read from it. The state returns to 0 once movePrison reports 1.
			if (itemwndse == 0) {
				SE.GetComponent<soundEffect>().startSe(8); //SE
				itemwndse = 1;
			}
			if (cashObj.GetComponent<cardReader>().movePrison() == 1) {
				itemwndse = 0;
				alldata.GetComponent<saveData>().changeState (0);
				charWnd(6, "あいた！", 120);
			}
		} else if (alldata.GetComponent<saveData>().getState () == 5) { //nomoveに対応
			// The first click here does the same as clicking the reader while its switch is on:
			// nomove becomes 1 and the camera goes to the code panel.
			if (Input.GetMouseButtonDown(0)) {
				charWnd(2, "なんだこれー", 120);
				SE.GetComponent<soundEffect>().startSe(1);
				alldata.GetComponent<saveData>().nomove = 1;
				cam.GetComponent<moveCamera> ().movePoint (47, -1763);
				alldata.GetComponent<saveData>().changeState (0);
			}
		} else if (alldata.GetComponent<saveData>().getState () == 6) { //スクロール禁止のイベント用
			// Each click pins the camera on the monitor, keeps arrows locked and plays the current
			// step. Steps 0 to 9 show the scene. The next click takes the default branch, which
			// returns the camera, unlocks arrows and sets monitor_end so the remote no longer
			// reacts.
			if (Input.GetMouseButtonDown(0)) {
				cam.GetComponent<moveCamera> ().movePoint (535,  -1000);
				alldata.GetComponent<saveData>().nomove = 1;
				switch (cntMovie) {
				case 0:
					SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakaseonly (0);
					break;
				case 1:
					SE_second.GetComponent<soundEffect>().startSe(17);
					cashGameObj.GetComponent<monitor> ().hakaseonly (1);
					charWnd(2, "!?", 120);
					break;
				case 2:
					SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (2, "ふははははー");
					break;
				case 3:
						SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (1, "はたしてそこから出れるかなー？");
					break;
				case 4:
						SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (2, "もし出ることができたら！");
					break;
				case 5:
						SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (1, "ほめてあげよう！");
					break;
				case 6:
					SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (2, "がんばるがいい！");
					break;
				case 7:
					SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakasemovie (1, "ふははは－");
					break;
				case 8:
					SE.GetComponent<soundEffect>().startSe(1);
					cashGameObj.GetComponent<monitor> ().hakaseonly (1);
					charWnd(8, "むー", 120);
					break;
				case 9:
					SE.GetComponent<soundEffect>().startSe(11);
					cashGameObj.GetComponent<monitor> ().hakaseonly (3);
					charWnd(2, "なんだいまのー", 120);
					break;
			
				default:
					cntMovie = 0;
					alldata.GetComponent<saveData>().changeState (0);
					cam.GetComponent<moveCamera> ().movePoint (48, -1000);
					SE.GetComponent<soundEffect>().startSe(1);
					alldata.GetComponent<saveData>().nomove = 0;
					alldata.GetComponent<saveData>().monitor_end = true;
					break;
				}
				cntMovie++;
			}
		} else if (alldata.GetComponent<saveData>().getState () == 7) { //花に水
			// growUP is called every frame until it returns 1. State 8 then waits for a click.
			if (itemwndse == 0) {
				SE.GetComponent<soundEffect>().startSe(15); //SE
				itemwndse = 1;
			}
			if (cashObj.GetComponent<PottedPlant>().growUP() == 1) {
				itemwndse = 0;
				alldata.GetComponent<saveData>().changeState (8);
				charWnd(6, "そだった！",120);
				SE.GetComponent<soundEffect>().startSe(16);
			}
		} else if (alldata.GetComponent<saveData>().getState () == 8) { //花光る間
			// After one click, mohuJump runs every frame until it returns 1, then control returns
			// to state 0.
			if (clickfg == 1) {
				if (itemwndse == 0) {
					SE.GetComponent<soundEffect>().startSe(14); //SE
					itemwndse = 1;
				}
				if (cashObj.GetComponent<PottedPlant>().mohuJump() == 1) {
					itemwndse = 0;
					alldata.GetComponent<saveData>().changeState (0);
					charWnd(10, "あ！", 120);
					clickfg = 0;
				}
			} else if(Input.GetMouseButtonDown(0)) {
				SE.GetComponent<soundEffect>().startSe(1);
				clickfg = 1;
			}
		} else if (alldata.GetComponent<saveData>().getState () == 9) { //猫石ずらす
			// moveNekoishi is run on cashObj until it returns 1. movednekoishi then records the
			// result.
			if (itemwndse == 0) {
				SE.GetComponent<soundEffect>().startSe(8); //SE
				itemwndse = 1;
			}
			if (cashObj.GetComponent<keyhole>().moveNekoishi() == 1) {
				itemwndse = 0;
				alldata.GetComponent<saveData>().movednekoishi = true;
				alldata.GetComponent<saveData>().changeState (0);
				charWnd(3, "なんのおとー？",120);
			}
		} else if (alldata.GetComponent<saveData>().getState () == 10) { //オープニング
			// Messages appear at frames 0, 60 and 120. At frame 160 the fade alpha is set to 1.
			switch (cntOp) {
			case 0:
				SE.GetComponent<soundEffect>().startSe(1);
				charWnd(7, "つかまったー", 240);
				break;
			case 60:
				SE.GetComponent<soundEffect>().startSe(1);
				charWnd(3, "ここどこー？", 240);
				break;
			case 120:
				SE.GetComponent<soundEffect>().startSe(1);
				charWnd(3, "逃げたいー", 240);
				break;
			case 160:
				cashint = 0;
				cashfloat = 1.0f;
				break;
			}
			cntOp++;
			// Alpha falls by 0.03 each frame, 1.0, 0.97 and so on, and drops below 0 after 34
			// frames. The cover is then hidden, state 0 starts play and the music begins, about
			// 195 frames (about 3.2 s) after the opening started.
			if (cntOp > 160) {
				black.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, cashfloat);
				cashfloat = cashfloat - 0.03f;
				if (cashfloat < 0f) {
					black.GetComponent<SpriteRenderer>().enabled = false;
					alldata.GetComponent<saveData>().changeState (0);
					this.bgm.GetComponent<BgmPlayer> ().musicstart ();

				}
			}
		} else if (alldata.GetComponent<saveData>().getState () == 11) {
			// Called every frame while help is open. This keeps faceCount at 0, so face 10 stays
			// with an empty message.
			charWnd(10, "" , 120);
			if (Input.GetMouseButtonDown(0)) {
				clickPos = Input.mousePosition;
				// Only the sub camera is tested, so room objects cannot be clicked while help is
				// open.
				Collider2D helpHit = Physics2D.OverlapPoint(subCam.ScreenToWorldPoint(clickPos));
				if (helpHit != null) {
					if (helpHit.tag == "HELPBTN") {
						SE.GetComponent<soundEffect>().startSe(4); //SE
						alldata.GetComponent<saveData>().changeState(0);
						helpHit.GetComponent<helpBtn>().backGame();
						charWnd(0, "" , 120);
					} else {
						// Any other sub-camera collider only logs its tag.
						Debug.Log(helpHit.tag);
					}
				}
			}
		} else if (alldata.GetComponent<saveData>().getState () == 12) {
			// Both fades are stepped once per frame. The end scene loads when this class's white
			// fade reports completion.
			this.bgm.GetComponent<BgmPlayer>().fadeout();
			if (fadeout()) {
				Application.LoadLevel("end");
			}
		}
	}

	/// <summary>
	/// Shows the message at once. The face is only stored and is applied by the face block on the
	/// next frame. faceTime is the number of frames before both are reset.
	/// </summary>
	private void charWnd(int faceType, string chaMsg , int faceTime) {
		facetype = faceType;
		this.msgWnd.GetComponent<msgWnd> ().dispMsg (chaMsg);
		faceCounType = faceTime;
		faceCount = 0;
	}
	/// <summary>
	/// Each tap raises gekioko, then picks a tier. For example, from 0 one tap gives 1 and face 7;
	/// the sixth tap gives 6 and face 8; the eleventh gives 11 and face 9. Pickups and plain event
	/// clicks lower it by one.
	/// </summary>
	private void itagaru() {
		SE.GetComponent<soundEffect>().startSe(5);
		this.faceChar.GetComponent<faceChar>().gekioko++;
		int gekioko = this.faceChar.GetComponent<faceChar>().gekioko;
		if (gekioko > 10) {
			cashstring = "・・・。";
			cashfacetype = 9;
		} else if (gekioko > 5) {
			cashstring = "たたかないで！";
			cashfacetype = 8;
		} else if (gekioko > 0) {
			cashstring = "いたっ";
			cashfacetype = 7;
		}
		charWnd (cashfacetype, cashstring , 60 );
	}

	/// <summary>
	/// Public entry that moves the camera like an arrow click in direction 1, and only while nomove
	/// is 0. Unlike the arrow branch, it leaves the face and message as they are.
	/// </summary>
	public void moveOP() {
		if (alldata.GetComponent<saveData>().nomove == 0) {
			SE.GetComponent<soundEffect>().startSe(0); //SE
			cam.GetComponent<moveCamera> ().nextRoom (1); 
		}
	}
	private bool fadeout() {
		// cashint 0 marks the first call. The white cover is shown fully transparent and cashint
		// becomes 1, so later calls only step the fade.
		if (cashint == 0)  {
			cashfloat = 0.0f;
			WHITE.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, cashfloat);
			WHITE.GetComponent<SpriteRenderer>().enabled = true;

			cashint = 1;
		}
		WHITE.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, cashfloat);

		// Alpha rises by 0.01 per call, so it passes 1 after about 100 frames, about 1.7 s at 60
		// fps. It is then clamped to 1, cashint goes back to 0 and true is returned.
		cashfloat = cashfloat + 0.01f;
		if (cashfloat > 1f) {
			cashfloat = 1;
			cashint = 0;
			WHITE.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, cashfloat);
			WHITE.GetComponent<SpriteRenderer>().enabled = true;
			return true;
		}
		return false;
	}
}
