/*
 * Stealth button and timer with three charges. Each charge turns on a ten-second stealth that
 * _GamestatusController, _LeadSphere and _UI read through _IsStealth. Stealth is forced off
 * whenever the game is over or time is paused.
 */
using UnityEngine;

public class _StealthUI : MonoBehaviour
{
    private bool _isStealth;
    
    private float _stealthtime = 0;
    public Texture _yinshen; 
    public GUISkin _guiskin;
    private _GamestatusController _gamestatus;
	private int _stealthnumber = 3;


    public bool _IsStealth
    {
        get
        {
            return _isStealth;
        }
        set
        {
            _isStealth = value;
        }
    }
    
    private void Start()
    {
        
		_gamestatus = GameObject.Find("LeadSphere").GetComponent<_GamestatusController>();
       
    }
    
    
    private void OnGUI()
    {


		GUI.skin = _guiskin;
        if (GUI.Button(new Rect(Screen.width * 0.6f, 5f,45, 45), _yinshen))
        {
            // A click while charges remain enables stealth. The count then drops and is clamped at
            // 0. A click during stealth still spends a charge without restarting the timer.
            if (_stealthnumber > 0)
            {
                _isStealth = true;
            }
			_stealthnumber--;
			if(_stealthnumber <= 0){
			     _stealthnumber = 0;
			}
        }
        GUI.Label(new Rect(Screen.width *0.6f +46f , 15, 30, 30), "X" + _stealthnumber);
        
        // OnGUI runs several times per frame, so the timer advances only on Repaint, once per
        // frame; deltaTime also scales with timeScale.
        if (_isStealth && Event.current.type == EventType.Repaint)
        {
		
            _stealthtime += Time.deltaTime;
            if(_stealthtime > 10f)
            {
                _isStealth = false;
                _stealthtime = 0;
            }
        }

		if (_gamestatus._StatusTime >=1 || Time.timeScale == 0)
        {
			_isStealth = false;
		}
    }

			

}
