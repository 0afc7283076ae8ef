/*
 * Moves the player sphere toward the last valid left-click point, slowing as it nears that point,
 * and swaps its material while stealth is active. Each Update runs _Move, then the material check,
 * then stores the mouse position. As a result, _Move's horizontal screen test uses the previous
 * frame's mouse position. The speed bonus comes from the left-wall score, and clicks are ignored
 * while the _UI menu is open.
 */
using UnityEngine;

public class _LeadSphere : MonoBehaviour
{
    private string _Name = "LeadSphere";
    private GameObject _Lead;
    public Camera _Camera;
    private Vector3 _mousetoWorld;
    /// <summary>
    /// Speed bonus: the left-wall score at the last accepted click, capped at 40.
    /// </summary>
    private int _Speed;

    /// <summary>
    /// Gates movement in _Move; only _Activearea changes it.
    /// </summary>
    private bool _move = true;


    private GameObject _stea;
    private _StealthUI _steaui;

    private float _width;
    private float _height;

    /// <summary>
    /// Target point in world space. It starts at the origin, so the sphere drifts there until the
    /// first accepted click.
    /// </summary>
    private Vector3 _World;
    private Vector3 _mousetow;
    
    public Material _stealthmat;//隐身时球体的材质球
    public Material _normalmat;//正常球体的材质球

	private void Start ()
    {
        _Lead = GameObject.Find(_Name);

        _stea = GameObject.Find("UIStealth");
        _steaui = _stea.transform.GetComponent<_StealthUI>();
        
    }
	private void Update ()
    {
        _Move();
        stealthstatus();
        
        screen();

    }

    private void screen()
    {
        _width = Input.mousePosition.x;
        _height = Input.mousePosition.y;

    }
    //给球体添加移动的控制代码
    private void _Move()
    {
        Vector3 _LeadPosition = _Camera.WorldToScreenPoint(_Lead.transform.position);
    
        Vector3 _MousePosition = Input.mousePosition;
        Vector3 _MousePositionInWorld = _Camera.ScreenToWorldPoint(_MousePosition);
        GameObject game = GameObject.Find("UI");
        _UI ui = game.transform.GetComponent<_UI>();
		GameObject game2 = GameObject.Find("Score");
        _Scoringpeople sco = game2.transform.GetComponent<_Scoringpeople>();

            // Accepts a click only within the screen horizontally and with world y between -4.15
            // and 4. That world point is computed from the raw mouse position, before z is set
            // below.
            if (Input.GetMouseButtonDown(0) && _width < Screen.width && _width > 0 && _MousePositionInWorld.y > -4.15f && _MousePositionInWorld.y < 4 && !ui._Wrun)
            {
                
                // Gives the mouse the lead's camera depth, so the target lands in the lead's
                // plane.
                _MousePosition.z = _LeadPosition.z;
                _World = _Camera.ScreenToWorldPoint(_MousePosition);
                _Speed = sco._Score();
                if (_Speed > 40)
                {
                    _Speed = 40;
                }

            }

            // Compares distances from the origin, not the points themselves; equal lengths reset
            // the speed bonus to 0.
            float _distance = _Lead.transform.position.magnitude - _World.magnitude;
            if (_distance == 0)
            {
                _Speed = 0;
            }
            if (_move)
            {
                Vector3 _direction = _Lead.transform.position - _World;
                // Step is the remaining offset times (2.03 + 0.0005 * _Speed) times deltaTime, so
                // motion slows as the gap closes; at speed 0 and 60 fps each frame covers about
                // 3.4% of the gap.
                _Lead.transform.Translate( - _direction * (2 + (0.03f + _Speed * 0.0005f)) * Time.deltaTime);
            }



        
    }

    /// <summary>
    /// On a click, allows movement only if both the clicked world x and the lead's x lie strictly
    /// between -6.5 and 6.5. Logs the last clicked x on every call.
    /// </summary>
    private void _Activearea()
    {
        if(Input.GetMouseButtonDown(0))
        {

            _mousetow = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if(_mousetow.x < 6.5f && _mousetow.x > -6.5f)
            {
                if(_Lead.transform.position.x < 6.5f)
                {
                    if(_Lead.transform.position.x > -6.5f)
                    {
                        _move = true;
                    }

                    else
                    {
                        _move = false;
                    }
                }
                else
                {
                    _move = false;
                }
            }
            else
            {
                _move = false;
            }
        }
        Debug.Log(_mousetow.x);
    }

    /// <summary>
    /// Applies the stealth or normal material every frame from _StealthUI's flag.
    /// </summary>
    private void stealthstatus()
    {
	
       
        if (_steaui._IsStealth == true)
        {

            gameObject.renderer.material = _stealthmat;

        }
        else
        {
            gameObject.renderer.material=_normalmat;
        }
      
    }
}
