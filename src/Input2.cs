/*
 * Reports a left mouse press or a lone touch beginning this frame.
 */
using UnityEngine;

public static class Input2
{
    public static bool IsMouseLeftDownOrTapBegan()
    {
        if(Input.GetMouseButtonDown(0)||(Input.touchCount==1 && Input.GetTouch(0).phase==TouchPhase.Began))
        {
            return true;
        }
        return false;
    }
}
