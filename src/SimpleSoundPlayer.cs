using UnityEngine;

public class SimpleSoundPlayer : MonoBehaviour {
	public AudioClip moveSE;				// 移動効果音
	public AudioClip selectItemSE;			// 使うアイテム選択効果音
	public AudioClip itemWndOpenSE;			// アイテムウィンドウ開け効果音
	public AudioClip itemWndCloseSE;			// アイテムウィンドウ閉じ効果音
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// -------------------------------------------------
	//	効果音再生
	// -------------------------------------------------
	public void startSe( int number ){
		// 0 to 3 each have a clip; any other number logs an error and still plays whatever clip
		// was there before.
		switch(number){
		case 0: GetComponent<AudioSource>().clip = moveSE;				break;
		case 1: GetComponent<AudioSource>().clip = selectItemSE;		break;
		case 2: GetComponent<AudioSource>().clip = itemWndOpenSE;		break;
		case 3: GetComponent<AudioSource>().clip = itemWndCloseSE;		break;
		default:
			Debug.LogError("noMusic!!!(SE)");
			break;
		}
		GetComponent<AudioSource>().Play ();
	}
}
