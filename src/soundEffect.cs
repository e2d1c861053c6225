/*
 * Plays one of twenty sound effects through the attached AudioSource, choosing clip and volume by
 * number. Callers such as ckick pass only the number. One shared source means each call replaces
 * the clip, so starting a new effect stops any effect still playing.
 */
using UnityEngine;
public class soundEffect : MonoBehaviour {
    public AudioClip moveSE;				// 移動効果音
    public AudioClip itemGetSE;				// アイテム取得効果音
    public AudioClip selectItemSE;			// 使うアイテム選択効果音
    public AudioClip itemWndOpenSE;			// アイテムウィンドウ開け効果音
    public AudioClip itemWndCloseSE;			// アイテムウィンドウ閉じ効果音
    public AudioClip hitCharSE;			// 主人公がドアとか障害物にあたった時
    public AudioClip pinpon;			// echのなんかかえってきたときの効果音
    public AudioClip BuzzSound;			// ライオンが動いた時の効果音
    public AudioClip movePrison;			// 謎のクラゲ本棚が木霊する．
    public AudioClip RumbleSound;			// 赤から水色にするときの効果音
    public AudioClip mapEventClear;			// 何かのイベントの処理ん．
    public AudioClip kataiPi;			// ピンッて言う金属の音．
    public AudioClip SwitchPingSound;			// ピッ　ってスイッチ押した時のやつ．
    public AudioClip jihan;			// 写真機の音．
    public AudioClip jumpSE;			// にゃんにゃんと撮るときの音
    public AudioClip watarSE;			// 水木を渡した時鳴らす．
    public AudioClip growupSE;			// にゃんにゃんと撮るときの音
    public AudioClip huonSE;			// フォーンと鳴ってニャーと出る音
    public AudioClip moveStoneSE;			// ニャンの石がなる
    public AudioClip keySE;			//鍵開いた効果音

    /// <summary>
    /// Valid numbers are 0 to 19. Each case sets its own volume because volume persists on the
    /// source between calls.
    /// </summary>
    public void startSe(int number)
    {
        switch (number)
        {
            // 0 to 3 are the same clips in the same order as SimpleSoundPlayer's startSe.
            case 0:
                GetComponent<AudioSource>().volume = 0.7f;
                GetComponent<AudioSource>().clip = moveSE;
                break;
            // Number 1 is played by ckick when START is clicked, at full volume.
            case 1: GetComponent<AudioSource>().volume = 1f;
                GetComponent<AudioSource>().clip = selectItemSE;
                break;
            // Number 2 is played by ckick each time the speech bubble appears.
            case 2: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = itemWndOpenSE;
                break;
            // Number 3 is played by ckick when SlideObject first appears.
            case 3: GetComponent<AudioSource>().volume = 0.7f;
                GetComponent<AudioSource>().clip = itemWndCloseSE;
                break;
            // Item pickup is played at 0.4 volume.
            case 4: GetComponent<AudioSource>().volume = 0.4f;
                GetComponent<AudioSource>().clip = itemGetSE;
                break;
            case 5: GetComponent<AudioSource>().volume = 0.7f;
                GetComponent<AudioSource>().clip = hitCharSE;
                break;
            case 6: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = pinpon;
                break;
            case 7: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = BuzzSound;
                break;
            // Numbers 8 to 10 are the quietest, at 0.35.
            case 8: GetComponent<AudioSource>().volume = 0.35f;
                GetComponent<AudioSource>().clip = movePrison;
                break;
          case 9: GetComponent<AudioSource>().volume = 0.35f;
                GetComponent<AudioSource>().clip = RumbleSound;
                break;
          case 10: GetComponent<AudioSource>().volume = 0.35f;
                GetComponent<AudioSource>().clip = mapEventClear;
                break;
          case 11: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = kataiPi;
                break;
          case 12: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = SwitchPingSound;
                break;
          case 13: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = jihan;
                break;
          // Number 14 is the sound ckick's jumpplayer plays with the jump sprite.
          case 14: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = jumpSE;
                break;
          case 15: GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = watarSE;
                break;
          // Numbers 16 to 19 all play at full volume.
          case 16: GetComponent<AudioSource>().volume = 1f;
                GetComponent<AudioSource>().clip = growupSE;
                break;
          case 17: GetComponent<AudioSource>().volume = 1f;
                GetComponent<AudioSource>().clip = huonSE;
                break;
          case 18: GetComponent<AudioSource>().volume = 1f;
                GetComponent<AudioSource>().clip = moveStoneSE;
                break;
          case 19: GetComponent<AudioSource>().volume = 1f;
                GetComponent<AudioSource>().clip = keySE;
                break;
            // An unknown number only logs an error. Play below still runs with the previous clip
            // and volume.
            default:
                Debug.LogError("noMusic!!!(SE)");
                break;
        }
        // Play starts the chosen clip from the beginning, even if the source was already playing.
        GetComponent<AudioSource>().Play();
    }





 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    }
