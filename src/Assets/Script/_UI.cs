/*
 * In-game HUD showing the score, a game-over panel, and a menu button that pauses play and opens
 * restart, quit and score options. Each OnGUI call finds Score, WallRight and LeadSphere by name,
 * so those objects must exist. Buttons from the _Terminationmenu created in Start are drawn inside
 * this component's layout areas. _Wrun exposes the menu flag so that _LeadSphere ignores clicks
 * while the menu is open.
 */
using UnityEngine;

public class _UI : MonoBehaviour
{

    private bool _Ishow = false;

    private float _width;
    private float _height;

    private float _vWidth = 200, _vHeight = 120;
    public bool _Wrun
    {
        get
        {
            return _Ishow;
        }
        set
        {
            _Ishow = value;
        }
    }

    private _Terminationmenu _ter;

    public Texture _tex;
    public Camera _Camera;

    private GameObject _games;
    
    private GameObject _stea;
    private _StealthUI _steaui;

    public GUIText _guScore;
    public Texture _bottom;

    private GameObject _gamescore;
	private int _statusTime;
    public GUISkin _guiskin;
    
    public Texture2D _starture;
    public GUITexture _topback;

    private void Start()
    {
        
        // Panels are centered on the screen size captured here, which is not updated later.
        _width = Screen.width;
        _height = Screen.height;
        
        // Creates an unnamed object to host the _Terminationmenu whose button methods are called
        // below.
        _gamescore = new GameObject();
        _ter = _gamescore.AddComponent<_Terminationmenu>();
        


        _stea = GameObject.Find("UIStealth");
        _steaui = _stea.transform.GetComponent<_StealthUI>();


    }
    private void OnGUI()
    {
        GUI.skin = _guiskin;
        GameObject game = GameObject.Find("Score");
        _Scoringpeople sco = game.transform.GetComponent<_Scoringpeople>();

        GameObject game1 = GameObject.Find("WallRight");
        _WallRightSco rigsco = game1.transform.GetComponent<_WallRightSco>();

        // Same formula as the saved score: e.g. 7 left-wall and 3 right-wall hits show 1000.
        _guScore.text = "本局得分：" + (sco._Score() + rigsco._TimesWright) * 100;

        GameObject game2 = GameObject.Find("LeadSphere");
        _GamestatusController gamestatus = game2.transform.GetComponent<_GamestatusController>();

        // Stealth hides the game-over panel even if a hit was counted.
        if (_steaui._IsStealth)
        {
			 _statusTime = 0;
		}
        else
        {
			_statusTime = gamestatus._StatusTime;
		}

		if (_statusTime >= 1)
        {
            GUILayout.BeginArea(new Rect((_width - _vWidth) / 2, (_height - _vHeight) / 2, _vWidth, _vHeight));
            GUILayout.BeginVertical();
            GUILayout.Label("你已经挂了");
            _ter._Restart();
            _ter._Quit();
            _ter._ViewscoresButton();
            
            GUILayout.EndVertical();
            GUILayout.EndArea();

        }

        

        if (GUI.Button(new Rect(Screen.width*0.8f,15,100,30), "菜单"))
        {
            // Opening the menu pauses play at timeScale 0; closing it sets timeScale back to 1.
            _Ishow = !_Ishow;
            Time.timeScale = 0f;
            if (!_Ishow)
            {
                Time.timeScale = 1;
            }
            

        }
		
		// The pause menu is drawn only while the game is not over.
		if(gamestatus._StatusTime >=1)
		{
			
		}
		else
		{	
			if (_Ishow)
			{
				
				GUILayout.BeginArea(new Rect((_width - _vWidth)/2, (_height - _vHeight)/2, _vWidth, _vHeight));
				GUILayout.BeginVertical();
				// This button resumes play and closes the menu.
				if (GUILayout.Button("开始游戏", GUILayout.Width(200), GUILayout.Height(25)))
				{
					
					Time.timeScale = 1;
					_Ishow = false;
				}
				_ter._Restart();
				_ter._Quit();
				_ter._ViewscoresButton();

				GUILayout.EndVertical();
				GUILayout.EndArea();


			}
		}
        
        // The top bar's vertical offset scales with screen height against a 768-pixel reference;
        // the bottom texture fills a 40-pixel strip.
        _topback.pixelInset = new Rect(0, 10 * (Screen.height/768.0f), Screen.width , 50);

        GUI.DrawTexture(new Rect(0, (Screen.height) - 40, Screen.width, 40), _bottom,ScaleMode.StretchToFill,true,1.0F);
    }
}
