/*
 * Spawns a clone of _enemy right of the view every 9 seconds and enables its _ArmySphere movement.
 */
using System;
using UnityEngine;

public class _WaitingArmy : MonoBehaviour
{
    public Transform _enemy;

    private float _timer;

    private void Update()
    {
        _Appear();
    }
    private void _Appear()
    {
        // Random x in [6.8, 11] and y in [-10, 10]; drawn every frame but used only on a spawn.
        Vector3 _posi =  new Vector3(UnityEngine.Random.Range(6.8f, 11), UnityEngine.Random.Range(-10f, 10f), 0);
        // _timer starts at 0, so the first spawn happens on the first Update.
        _timer -= Time.deltaTime;
        if(_timer <= 0)
        {
            _timer = 9f;
            if(_timer < 9)
            {
                _timer = 9;
            }
            Transform _enem = (Transform)Instantiate(_enemy, _posi, Quaternion.identity);
            _enem.GetComponent<_ArmySphere>().enabled = true;
        }
    }
}
