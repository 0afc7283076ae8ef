/*
 * Counts how many times a collider enters this wall's trigger and exposes the count through
 * _TimesWbottom.
 */
using UnityEngine;

public class _WallBottomSco : MonoBehaviour
{
    private int _times;

    public _WallBottomSco()
    {
        
    }
    public int _TimesWbottom
    {
        get
        {
            return _times;
        }
        set
        {
            _times = value;
        }
    }

    private void OnTriggerEnter()
    {
        _times ++;
    }
}
