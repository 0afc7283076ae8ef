/*
 * Scales the background object to the screen in Start and, on every GUI pass, scales all GUI
 * drawing by the same two ratios. A 1280 by 720 screen gives ratios of 1.6 and 1.296.
 */
using UnityEngine;

public class GUIshiying : MonoBehaviour {

    public GameObject _backgroud;
    private float horizRatio;
    private float verRatio;
	// Use this for initialization
	void Start () {
        horizRatio = Screen.width * 0.00125f;
        verRatio = Screen.height * 0.0018f;
        _backgroud.transform.localScale = new Vector3(horizRatio * 18, verRatio * 13, 0.11f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(horizRatio, verRatio, 1));  
    }
}
