/*
 * Empty component: constructor, Start and Update have no body.
 */
using UnityEngine;

public class _tealth : MonoBehaviour
{
    public _tealth()
    {
        
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        
    }
}
