using UnityEngine;

/// <summary>
/// Draws AssetsPipeline's animations on the 480x320 canvas, fitted into the screen and centred, and
/// keeps one frame counter per slot.
/// </summary>
public class VSAnimation : MonoBehaviour
{
    private const float CANVAS_WIDTH = 480f;
    private const float CANVAS_HEIGHT = 320f;
    // Once its last frame has shown, a slot holds it with its counter at HOLD plus that frame, so
    // callers test "> 900" to know that an animation has ended.
    private const int HOLD = 1000;

    private static VSAnimation _instance;

    public float ratioW, ratioH;
    public float offsetX, offsetY;
    // One counter per slot: the screens use 1 to 13, 54 and 200, VSGui 100, AlertView 150.
    public int[] animControlTAB = new int[201];

    public static VSAnimation instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }

        _instance = this;
        FitCanvas();
    }

    void Update()
    {
        FitCanvas();
    }

    /// <summary>
    /// One ratio for both axes keeps the canvas' shape; the offsets centre it in the canvas units
    /// that the screen holds. For example, 960x720 gives ratio 2 and offsetY (360 - 320) / 2 = 20.
    /// </summary>
    private void FitCanvas()
    {
        ratioW = ratioH = Mathf.Min(Screen.width / CANVAS_WIDTH, Screen.height / CANVAS_HEIGHT);
        offsetX = (Screen.width / ratioW - CANVAS_WIDTH) / 2;
        offsetY = (Screen.height / ratioH - CANVAS_HEIGHT) / 2;
    }

    public void resetAllAnimControl()
    {
        for (int i = 0; i < animControlTAB.Length; i++)
        {
            animControlTAB[i] = 0;
        }
    }

    public void SetAnimControlTab(int slot, int value)
    {
        animControlTAB[slot] = value;
    }

    /// <summary>
    /// Draws the slot's current frame of animation anim with its top-left at canvas (x, y), then
    /// moves the slot on one frame. alpha is 0 to 255; z is the depth. The eighth argument is 0 in
    /// every call and is not read.
    /// </summary>
    public void NorriliaAnimation(int anim, float x, float y, float z, bool flipX, bool flipY, int alpha, int reserved, int slot, _Info[][][] animInfo, VSTEXTURE2D[] sprites)
    {
        int last = animInfo[anim][0].Length - 1;
        int frame = animControlTAB[slot] >= HOLD ? animControlTAB[slot] - HOLD : animControlTAB[slot];
        if (frame > last)
        {
            frame = last;
        }

        GL.PushMatrix();
        GL.LoadPixelMatrix();
        foreach (_Info[] layer in animInfo[anim])
        {
            _Info info = layer[frame];
            if (info.OnOff == 0)
            {
                continue;
            }

            VSTEXTURE2D sprite = sprites[info.VRam];
            bool mirrorX = flipX ^ (info.FlipX != 0);
            bool mirrorY = flipY ^ (info.FlipY != 0);
            float zoomX = info.ActiveZoomX != 0 ? info.ZoomX / 100f : 1f;
            float zoomY = info.ActiveZoomY != 0 ? info.ZoomY / 100f : 1f;

            // The quad is centred on its origin, and the screen's y grows upward.
            float centreX = x + info.PosX + sprite.width * zoomX / 2;
            float centreY = y + info.PosY + sprite.height * zoomY / 2;
            Vector3 position = new Vector3((centreX + offsetX) * ratioW, Screen.height - (centreY + offsetY) * ratioH, z);
            Vector3 scale = new Vector3(zoomX * ratioW * (mirrorX ? -1 : 1), zoomY * ratioH * (mirrorY ? -1 : 1), 1);

            sprite.material.SetColor("_Color", new Color(1f, 1f, 1f, alpha * info.Transparence / (255f * 255f)));
            sprite.material.SetPass(0);
            // One mirrored axis turns the quad's winding round, so the back mesh faces the camera.
            Graphics.DrawMeshNow(mirrorX != mirrorY ? sprite.backMesh : sprite.frontMesh,
                Matrix4x4.TRS(position, Quaternion.Euler(0, 0, -info.Rotation), scale));
        }
        GL.PopMatrix();

        animControlTAB[slot] = frame < last ? frame + 1 : HOLD + last;
    }
}
