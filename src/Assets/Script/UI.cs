/*
 * Title-screen buttons drawn with the assigned skin. The first is centered, 200 px wide, at 70% of
 * screen height; it destroys the _game object and loads scene index 1. The second sits 35 px below
 * it and quits.
 */
using UnityEngine;

public class UI : MonoBehaviour {

    public GUISkin _guiskin;
    public GameObject _game;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        GUI.skin = _guiskin;
        if (GUI.Button(new Rect((Screen.width - 200) * 0.5f, Screen.height * 0.7f, 200, 30), "开始游戏"))
        {
            Destroy(_game);
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect((Screen.width - 200) * 0.5f, Screen.height * 0.7f + 35, 200, 30), "退出游戏"))
        {
            Application.Quit();

        }
    }
}
