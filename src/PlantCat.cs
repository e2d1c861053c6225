using UnityEngine;

/// <summary>
/// Holds no logic; it only serves as a component on the object.
/// </summary>
public class PlantCat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
