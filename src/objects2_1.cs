/*
 * Declares two callback signatures, one taking a VSSTResult plus a long time and one taking only
 * the time, and a plain value-type record of object fields.
 */
using UnityEngine;

public delegate void completionBlock(VSSTResult result, long time);
public delegate void completionUpdateBlock(long time);

/// <summary>
/// Being a struct, each assignment copies it, so changes to a copy never reach the stored instance.
/// </summary>
struct objigo
{
    public float  X;
    public float  Y;
    public int    Anm;
    public int    type;
    public int    Active;
    public float  Speed;
    public int    AnmCount;
    public int    SoundDetruction;
    public int    SoundApparition;
    public int    RandomTime;
    public int    RandomStartY1;
    public int    RandomStartY2;
    public int    Score;
    public int    LifeLost;
    public int    DetectX1;
    public int    DetectY1;
    public int    DetectX2;
    public int    DetectY2;
    public int    DestructionAnimation;
    public float  DirectionX;
    public float  DirectionY;
};
