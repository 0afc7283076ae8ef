/*
 * Counts trigger entries on this wall and exposes the count through _TimesWtop.
 */
using UnityEngine;

public class _WallTopSco : MonoBehaviour
{
    private int _times;

    public _WallTopSco()
    {
        
    }
    public int _TimesWtop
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
