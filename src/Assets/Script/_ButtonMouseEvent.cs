/*
 * Tests the mouse's screen-pixel position against a rectangle.
 */
using UnityEngine;

public class _ButtonMouseEvent
{
    private bool _show;
    public _ButtonMouseEvent()
    {

    }
    /// <summary>
    /// Returns false when the mouse is strictly inside _rect and true otherwise, edges included;
    /// _show keeps the last answer.
    /// </summary>
    public bool _moveInto(Rect _rect, Camera _camera)
    {
        Vector3 posi = Input.mousePosition;
        if(posi.x > _rect.x && posi.x < _rect.x + _rect.width && posi.y > _rect.y && posi.y < _rect.y + _rect.height)
        {
            _show = false;
        }
        else
        {
            _show = true;
        }
        return _show;
    }
}
