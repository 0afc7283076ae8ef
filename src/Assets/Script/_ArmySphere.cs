/*
 * Steers an enemy sphere leftward each frame along the line toward "LeadSphere", moving faster as
 * the left-wall score rises. Once the sphere passes x = -8 it respawns off the right side. The
 * level comes from the Score object's _Scoringpeople on every frame and is capped at 40.
 */
using System;
using UnityEngine;

public class _ArmySphere : MonoBehaviour
{
    private GameObject _Lead;
    private Vector3 _StartPosition;
    private Vector3 _Direction;

    public _ArmySphere()
    {
        
    }
    private void Start()
    {
        _Lead = GameObject.Find("LeadSphere");
        _StartPosition = transform.position;
		
    }
    private void Update()
    {
        _RandomMove();
        
    }
    private void _RandomMove()
    {
        GameObject game = GameObject.Find("Score");
        _Scoringpeople sco = game.transform.GetComponent<_Scoringpeople>();
        int level = sco._Score();
        if (level >= 40)
        {
            level = 40;
        }

        // Angle of the line from this sphere to the lead; only its tangent, the slope dy/dx, is
        // used below.
        float _Angle = Mathf.Atan((transform.position.y - _Lead.transform.position.y) / (transform.position.x - _Lead.transform.position.x));

        // x is always negative and |y| is |slope| times |x|, so Normalize cancels the deltaTime
        // factor; e.g. dy 3 and dx 4 give (-0.8, -0.6).
        Vector3 _DirectionNormalDown = new Vector3(-0.8f * Time.deltaTime, -0.8f * Mathf.Abs(Mathf.Tan(_Angle)) * Time.deltaTime, 0);
        _DirectionNormalDown.Normalize();

        Vector3 _DirectionNormalUp = new Vector3(-0.8f * Time.deltaTime, 0.8f * Mathf.Abs(Mathf.Tan(_Angle)) * Time.deltaTime, 0);
        _DirectionNormalUp.Normalize();

        // When y equals the lead's y exactly, neither branch moves the sphere.
        if(transform.position.y > _Lead.transform.position.y)
        {
            // Step length is per frame, not per second: 0.03 at level 0 and 0.038 at the cap of
            // 40.
            transform.Translate((0.03f + level * 0.0002f) * _DirectionNormalDown);
        }
        if(transform.position.y < _Lead.transform.position.y)
        {
            transform.Translate((0.03f + level * 0.0002f) * _DirectionNormalUp);
        }

        // Respawns at a random x in [6.5, 13.5] and y in [-8, 8], keeping the z it started with.
        if(transform.position.x <= -8)
        {
                float _PosiX = UnityEngine.Random.Range(6.5f, 13.5f);
                float _PosiY = UnityEngine.Random.Range(-8f, 8f);
                transform.position = new Vector3(_PosiX, _PosiY, _StartPosition.z);
        }
        

        

    }
}
