/*
 * The score is the WallLeft object's trigger count, looked up by name on every call to _Score.
 */
using UnityEngine;

public class _Scoringpeople : MonoBehaviour
{
    private int timesA;

    public _Scoringpeople()
    {

    }
    public int _Score()
    {
	
        GameObject game = GameObject.Find("WallLeft");
        _WallLeftSco sco = game.transform.GetComponent<_WallLeftSco>();
        return sco._TimesWleft;
    }
}
