/*
 * Counts trigger entries on this wall; _Scoringpeople returns this count as the score and
 * difficulty level.
 */
using UnityEngine;

public class _WallLeftSco : MonoBehaviour
{
    private int _times;

    public _WallLeftSco()
    {
        
    }
    public int _TimesWleft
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
