using UnityEngine;

public class UIA : MonoBehaviour {

    public Camera _CAMERA;
	// Use this for initialization
	void Start () {
        _CAMERA = Camera.main;
        // Forces the main camera's width-to-height ratio to 1.78, close to 16:9, whatever the
        // window shape.
        _CAMERA.aspect = 1.78f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
