/*
 * Empty component: constructor, Start and Update have no body.
 */
using UnityEngine;

public class _Audioset : MonoBehaviour
{
    public _Audioset()
    {
        
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        
    }
}
