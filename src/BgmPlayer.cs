/*
 * Plays a chosen clip on the attached AudioSource, and can stop it at once or fade it out over
 * repeated calls.
 */
using UnityEngine;

public class BgmPlayer : MonoBehaviour {


	public AudioClip bgmClip;
	public float startVolume;
	float vol;
	int volint;
	int cashint;

	public void musicstart() {
		GetComponent<AudioSource> ().volume = startVolume;
		GetComponent<AudioSource> ().clip = bgmClip;
		GetComponent<AudioSource> ().Play ();
	}

	public bool fadeout() {
		// cashint marks a fade in progress, so the start volume is read only once; at 0.002 per
		// call, a volume of 1.0 takes about 500 calls to reach zero.
		if (cashint == 0) {
			vol= GetComponent<AudioSource> ().volume;
			cashint = 1;
		}
		GetComponent<AudioSource> ().volume = vol;
		vol -= 0.002f;
		if (vol < 0 ) {
			vol = 0;
			cashint = 0;
			GetComponent<AudioSource> ().volume = vol;
			GetComponent<AudioSource> ().Stop ();
			return true;
		}
		return false;
	}
	public bool musicstop() {
		
			GetComponent<AudioSource> ().Stop ();
			return true;

	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
