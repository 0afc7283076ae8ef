/*
 * Puts the lead and three enemy spheres, found by name, at fixed start positions, and restarts the
 * game by reloading the active scene.
 */
using UnityEngine;

public class _Initialization
{
    public _Initialization()
    {
        
    }
    public void _init()
    {
        GameObject _lead = GameObject.Find("LeadSphere");
        GameObject _armyOne = GameObject.Find("ArmyOne");
        GameObject _armyTwo = GameObject.Find("ArmyTwo");
        GameObject _armyThree = GameObject.Find("ArmyThree");

        _lead.transform.position = Vector3.zero;
        _armyOne.transform.position = new Vector3(9.5f, 4, 0);
        _armyTwo.transform.position = new Vector3(9.6f, -7, 0);
        _armyThree.transform.position = new Vector3(12.5f, -2, 0);

        
    }
    public void _reload()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
        
    
}
