using UnityEngine;

/// <summary>
/// A screen button: its rect on the 480x320 canvas and the action VSGui reports for it. A value
/// type, so VSGui can mark its held button with action -99 without building one.
/// </summary>
public struct VSButton
{
    public enum VSButtonSounds
    {
        VSBUTTONSOUNDS_ENTER
    }

    public Rect buttonRect;
    public int action;

    public VSButton(Rect buttonRect, int action)
    {
        this.buttonRect = buttonRect;
        this.action = action;
    }
}
