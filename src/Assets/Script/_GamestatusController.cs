/*
 * Tracks whether the player has been hit. Each trigger contact counts toward _StatusTime unless
 * stealth or a bomb is active, and each counted hit appends the current score to the persistent
 * score file. Other components read _StatusTime >= 1 as game over. UIStealth and UIBomp are found
 * by name in Start, so both objects must exist when the scene starts.
 */
using UnityEngine;

public class _GamestatusController : MonoBehaviour
{
    private int _time;
    private GameObject _stea;
    private _StealthUI _steaui;

    private _UIBomp _ui;
    private GameObject _uibomp;
    public int _StatusTime
    {
        get
        {
            return _time;
        }
        set
        {
            _time = value;
        }
    }

    public _GamestatusController()
    {
        
    }

    private void Awake()
    {
        // timeScale is global and persists across scene loads; pause and game over leave it at 0,
        // so a reload would otherwise start frozen.
        Time.timeScale = 1;
    }
    private void Start()
    {
        _stea = GameObject.Find("UIStealth");
        _steaui = _stea.transform.GetComponent<_StealthUI>();

        _uibomp = GameObject.Find("UIBomp");
        _ui = _uibomp.transform.GetComponent<_UIBomp>();

    }

    private void OnTriggerEnter()
    {
        // While protected, a contact resets the hit count to 0 instead of ending the game.
        if(_steaui._IsStealth || _ui._Isbomp)
        {
            _time = 0;
        }
        else
        {
            _time ++;
            _SaveScore();
        }
        
    }

    private void _SaveScore()
    {
        GameObject game = GameObject.Find("Score");
        _Scoringpeople sco = game.transform.GetComponent<_Scoringpeople>();

        GameObject game1 = GameObject.Find("WallRight");
        _WallRightSco rigsco = game1.transform.GetComponent<_WallRightSco>();

        _FileOperations os = new _FileOperations();
        // Saved value is (left-wall count + right-wall total) * 100, the same figure the HUD
        // shows; e.g. counts of 7 and 3 write 1000.
        os._Write(Application.persistentDataPath, "用户得分", ((sco._Score() + rigsco._TimesWright) * 100).ToString());
    }
}
