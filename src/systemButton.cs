using UnityEngine;

/// <summary>
/// Start and Update are empty; this component adds no behaviour of its own.
/// </summary>
public class systemButton : MonoBehaviour {


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
