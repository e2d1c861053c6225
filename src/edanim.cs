using UnityEngine;

/// <summary>
/// Sends walk and jump cues to soundEffect clips 0 and 14.
/// </summary>
public class edanim : MonoBehaviour {

	public GameObject SoundEffectObject;
	
	// Use this for initialization
	void Start () {
	
	}

	void walkse(){


		this.SoundEffectObject.GetComponent<soundEffect>().startSe(0);
		
	}
	void jumpse(){
		
		
		this.SoundEffectObject.GetComponent<soundEffect>().startSe(14);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
