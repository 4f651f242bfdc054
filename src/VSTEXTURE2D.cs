/*
 * Plain serializable record with no behaviour, holding one texture's raw bytes, size, flip, scale
 * and rotation settings, Unity formats, and the texture, material and meshes built for it.
 */
using System;
using UnityEngine;

[Serializable]
public class VSTEXTURE2D
{
    public int width;
    public int height;
    public byte[] data;
    public bool FlipX;
    public bool FlipY;
    public bool Scale;
    public float ScaleX;
    public float ScaleY;
    public bool Rotation;
    public float RotValue;
    public byte T;
    public int size;
    public int formatF;
    public int formatD;
    public TextureFormat textureFormatF;
    public TextureFormat textureFormatD;
    public int DataCompressed;
    public Vector3 pos;
    public Texture2D texture;
    public Material material;
    /// <summary>
    /// Starts false for every new instance.
    /// </summary>
    public bool initiated = false;
    public string name;
    public Mesh frontMesh;
    public Mesh backMesh;
}
