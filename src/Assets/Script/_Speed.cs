/*
 * Stores an integer through _ArmySph; the setter also looks up the Score object's _Scoringpeople
 * before assigning the value.
 */
using UnityEngine;

public class _Speed : MonoBehaviour
{
    private int _armySph;

    public _Speed()
    {
        
    }
    public int _ArmySph
    {
        get
        {
            return _armySph;
        }
        set
        {
        
            GameObject game = GameObject.Find("Score");
            _Scoringpeople sco = game.transform.GetComponent<_Scoringpeople>();
            _armySph = value;
        }
    }
    
}
