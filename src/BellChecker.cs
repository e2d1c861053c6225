/*
 * Records the use of item 2 in the shared saveData and applies it. usedItem returns 1 only for id
 * 2, setting item[2] to 2. checkSuzu also runs from Start, so a stored 2 changes the face sprite,
 * calls moveDirect.changeSp and shows this sprite.
 */
using UnityEngine;

public class BellChecker : MonoBehaviour {

    public GameObject alldata;
    public GameObject faceobj;
    public GameObject passobj;
    private int result;

    public int usedItem(int itemid) {

        result = 0;

        if (itemid == 2) {

            alldata.GetComponent<saveData>().item[2] = 2;
            checkSuzu();
            result = 1;

        }

        return result;

    }


    // Use this for initialization
    void Start() {

        checkSuzu();

    }

    private void checkSuzu() {

        if (alldata.GetComponent<saveData>().item[2] == 2) {

            faceobj.GetComponent<spChanger>().changeSp(2);
            passobj.GetComponent<moveDirect>().changeSp();
            this.GetComponent<SpriteRenderer>().enabled = true;

        }
    }

    // Update is called once per frame
    void Update() {

    }
}
