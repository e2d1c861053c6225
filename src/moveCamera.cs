/*
 * Places the camera at one of four fixed room positions. The current room index lives in
 * saveData.roomID on the ALLDATA object, so the position is restored when a scene loads.
 */
using UnityEngine;

public class moveCamera : MonoBehaviour
{
    //for androidMove
    private GameObject allData;
    /// <summary>
    /// Each row is a room index holding its x and y. The rooms sit 500 units apart vertically.
    /// </summary>
    private int[,] mapPoint = new int[,] { { 48, 0 }, { 48, -500 }, { 48, -1000 }, { 48, -1500 } };
    /// <summary>
    /// nextMap[room, LR] gives the neighbouring room, so rooms form a ring. Example: room 0 with LR
    /// 0 gives 3, and with LR 1 gives 1.
    /// </summary>
    private int[,] nextMap = new int[,] { { 3, 1 }, { 0, 2 }, { 1, 3 }, { 2, 0 } };

    // Use this for initialization
    void Awake()
    {
        Screen.SetResolution(960, 540, Screen.fullScreen);
        // Find returns null when no object is named ALLDATA; Start checks for that before using
        // it.
        allData = GameObject.Find("ALLDATA");
    }
    public void nextRoom(int LR)
    {
        // The camera moves and roomID updates from the same lookup; move runs first, while roomID
        // still holds the old room.
        move(nextMap[allData.GetComponent<saveData>().roomID, LR]);
        allData.GetComponent<saveData>().roomID = nextMap[allData.GetComponent<saveData>().roomID, LR];
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void move(int room)
    {
        // z is fixed at -10 so the camera stays in front of the scene's sprites.
        transform.position = new Vector3(mapPoint[room, 0], mapPoint[room, 1], -10);
    }
    //フロアシフト用
    public void movePoint(int x, int y)
    {
        transform.position = new Vector3(x, y, -10);
    }

    void Start()
    {
        //ステージをまたぐため，ロードされたタイミングでカメラの初期位置を設定する．
        if ((Application.loadedLevelName == "room" && allData != null))
        {
            move(allData.GetComponent<saveData>().roomID);
        }
    }
}
