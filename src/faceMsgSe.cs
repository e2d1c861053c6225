/*
 * Holds three values per object, se, face and msg; in the room the flower sets them.
 */
using UnityEngine;

//しらべたときの音・顔・セリフ（clickChk がよむ）
public class faceMsgSe : MonoBehaviour {
    public int se;
    public int face;
    public string msg;
}
