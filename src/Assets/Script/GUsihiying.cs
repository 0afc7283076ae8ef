using UnityEngine;

public class GUsihiying : MonoBehaviour {

    public GameObject _backgroud;
    private float horizRtio;
    private float verRatio;
	// Use this for initialization
	void Start () {
        horizRtio = Screen.width * 0.00125f;
        verRatio = Screen.height * 0.0018f;
        _backgroud.transform.localScale = new Vector3(horizRtio * 18, verRatio * 13, 0.11f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(horizRtio, verRatio, 1));  
    }
}
