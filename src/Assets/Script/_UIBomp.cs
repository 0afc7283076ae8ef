/*
 * Bomb button and timer with five charges. Each charge raises _Isbomp for 1.8 seconds. During that
 * time enemy bomp components explode and _WallRightSco copies its hit count into the score. The
 * main camera's AudioSource plays on each click.
 */
using UnityEngine;
public class _UIBomp : MonoBehaviour
{
    private bool _isbomp;
    private float _controllerbom;


    private GameObject _autoarmy;
    private _WaitingArmy _waiArmy;

    public Texture bomp;
    public GUISkin _guiskin;
    private _GamestatusController _gamestatus;

    private AudioSource _audio;

    private int _bompnumber = 5;
    /// <summary>
    /// Counts clicks for the sound and starts one above the charge count.
    /// </summary>
    private int bomaudio = 6;
    public bool _Isbomp
    {
        get
        {
            return _isbomp;
        }
        set
        {
            _isbomp = value;
        }
    }

    private float _bomptime = 0;

    private void Start()
    {
        _autoarmy = GameObject.Find("AutoArmy");
        _waiArmy = _autoarmy.transform.GetComponent<_WaitingArmy>();
        _gamestatus = GameObject.Find("LeadSphere").GetComponent<_GamestatusController>();
        _audio = GameObject.Find("MainCamera").GetComponent<AudioSource>();

    }

    private void OnGUI()
    {
		 
        GUI.skin = _guiskin;
        if (GUI.Button(new Rect(Screen.width * 0.3f, 5f, 45, 45), bomp))
        {
            _audio.Play();


            // A click while charges remain sets the flag. The count then drops and is clamped at
            // 0.
            if (_bompnumber > 0)
            {
                _isbomp = true;
            }

            _bompnumber--;
            bomaudio--;
            if (_bompnumber <= 0)
            {
                _bompnumber = 0;
            }
            // From the sixth click on, bomaudio is 0 or less and the audio source is disabled.
            if (bomaudio <= 0)
            {
                _audio.enabled = false;
            }
            else
            {
                _audio.enabled = true;
            }
        }
        GUI.Label(new Rect(Screen.width *0.3f +46f , 15, 30, 30), "X" + _bompnumber);

        // Counted only on Repaint, so the timer advances once per frame.
        if (_isbomp && Event.current.type == EventType.Repaint)
        {
            _bomptime += Time.deltaTime;

            if (_bomptime > 1.8f)
            {

                _isbomp = false;
                _bomptime = 0;
            }
        }

        // On game over or pause, this clears the bomb, silences audio and holds timeScale at 0,
        // which freezes play after a hit.
        if (_gamestatus._StatusTime >= 1 || Time.timeScale == 0)
        {
            _isbomp = false;
            _audio.enabled = false;
            Time.timeScale = 0;
        }
    }
}
