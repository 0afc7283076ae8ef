/*
 * Counts trigger entries in _times, but the value read through _TimesWright catches up only while
 * a bomb is active. Each frame with _Isbomp set copies _times into _timeTotal. For example, three
 * hits followed by a bomb make the total 3.
 */
using UnityEngine;

public class _WallRightSco : MonoBehaviour
{
    private _UIBomp _ui;
    private GameObject _uibomp;
    private int _times;
    private int _timeTotal;
    private System.Collections.ArrayList _arr = new System.Collections.ArrayList();
      
    public _WallRightSco()
    {

    }
    private void Start()
    {
        _uibomp = GameObject.Find("UIBomp");
        _ui = _uibomp.transform.GetComponent<_UIBomp>();

        
    }
    private void Update()
    {
        _addScore();
    }
    public int _TimesWright
    {
        get
        {
            return _timeTotal;
        }
        set
        {
            _timeTotal = value;
        }
    }

    private void OnTriggerEnter(Collider _collider)
    {
        _times ++;
    }

    private void _addScore()
    {
        if(_ui._Isbomp)
        {
            _timeTotal = _times;
        }
    }
}
