using UnityEngine;

public class _Initialization
{
    public _Initialization()
    {
        
    }
    public void _init()
    {
        GameObject _lead = GameObject.Find("LeadSphere");
        GameObject _armyOneLess = GameObject.Find("ArmyOne");
        GameObject _armyTwoLess = GameObject.Find("ArmyTwo");
        GameObject _armyThreeLess = GameObject.Find("ArmyThree");

        _lead.transform.transform.position = new Vector3(0, 0, 0);
        _armyOneLess.transform.position = new Vector3(9.5f, 4, 0);
        _armyTwoLess.transform.position = new Vector3(9.6f, -7, 0);
        _armyThreeLess.transform.position = new Vector3(12.5f, -2, 0);

        
    }
    public void _intiA()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
        
    
}
