/*
 * Singleton immediate-mode GUI helper that works in a virtual coordinate space defined by
 * VSAnimation's ratios and offsets. Update maps the pointer into that space as mouseWithRatio, and
 * every hit test here (buttons, hover, scroll zones) uses it. A click spans frames: the press
 * records the button in _currentButton, and the release counts only if the same action is still
 * under the pointer. While a highlighted button is held, OnPostRender plays an animation over it.
 * Drawing calls set GUI.matrix themselves, and AlertView sets inAlertView, which stops buttons and
 * scroll zones from reacting.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Callback type that AlertView stores on the alert view component.
/// </summary>
public delegate void AlertViewCallback(int btn);

/// <summary>
/// Pointer snapshot in virtual coordinates; Update sets down on press and up on release, and each
/// flag stays set until the opposite event; move is not written in this class.
/// </summary>
public struct VSMouse
{
    public float x;
    public float y;
    public bool up;
    public bool down,move;
}

public class VSGui : MonoBehaviour
{
    /// <summary>
    /// The first instance to wake; later ones remove themselves in Awake.
    /// </summary>
    private static VSGui _instance;
    public Text[] texts;
    public Rect[] rects;
    public int[] actions;
    public AlertView av;
    public GUIStyle guiStyle, guiStyleBack;

    /// <summary>
    /// Pointer in virtual coordinates, recomputed each Update with screen y flipped so 0 is at the
    /// top.
    /// </summary>
    public Vector2 mouseWithRatio;
    public VSMouse mouseState;
    public GameObject[] textMeshPrefabs;
    public GameObject[] guiTextMeshPrefabs;
    /// <summary>
    /// World size of one screen pixel near this object, from getPixelRatio; HorizontalScrollZone
    /// uses its x to turn pixel drags into scroll units.
    /// </summary>
    public Vector2 pixelWorldScreenRatio;

    /// <summary>
    /// Button of the current press; action -99 means none, which also stops the highlight in
    /// OnPostRender.
    /// </summary>
    private VSButton _currentButton;
    /// <summary>
    /// Action captured at press and compared at release, so a click needs press and release on
    /// buttons with the same action.
    /// </summary>
    private int _currentButtonAction;
    /// <summary>
    /// Raw screen x at the press and at the last drag frame.
    /// </summary>
    private float _firstMousePosX, _lastMousePosX;
    /// <summary>
    /// Last drag step in raw pixels; after release it serves as momentum and decays toward 0.
    /// </summary>
    private float _xDistance;
    /// <summary>
    /// Seconds the button has been held, used to tell a tap from a drag.
    /// </summary>
    private float _timer;
    private bool _hoverAButton;
    public bool inAlertView;
    /// <summary>
    /// Whether the held button asked for the press animation.
    /// </summary>
    private bool _highlight;
    /// <summary>
    /// One-pixel texture reused by DrawQuad and recoloured on each call.
    /// </summary>
    private Texture2D _quadTexture;
    /// <summary>
    /// GUI.matrix as it was in Awake, before the drawing calls here replace it.
    /// </summary>
    public Matrix4x4 originalGuiMatrix;

    public static VSGui instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        // A second instance removes only this component and keeps the first as instance.
        if (_instance != null)
        {
            Destroy(this);
            return;
        }

        _instance = this;
        // Needs Camera.main, since getPixelRatio projects through it.
        pixelWorldScreenRatio = getPixelRatio();
        _currentButton.action = -99;
        Debug.Log("World/Screen ratio : " + pixelWorldScreenRatio);
        originalGuiMatrix = GUI.matrix;
    }

    /// <summary>
    /// Same mapping as Update for any screen point: with ratioW 2 and offsetX 10, input x 100
    /// becomes 100 / 2 - 10 = 40.
    /// </summary>
    public Vector2 calculateRatio(Vector2 input)
    {
        return new Vector2(((input.x) / VSAnimation.instance.ratioW - VSAnimation.instance.offsetX),
            ((Screen.height - input.y) / VSAnimation.instance.ratioH - VSAnimation.instance.offsetY));
    }
    void Update()
    {
        // Reset every frame before any button call.
        _hoverAButton = false;

        mouseWithRatio.x = Input.mousePosition.x / VSAnimation.instance.ratioW - VSAnimation.instance.offsetX;
        mouseWithRatio.y = (Screen.height - Input.mousePosition.y) / VSAnimation.instance.ratioH - VSAnimation.instance.offsetY;

        mouseState.x = mouseWithRatio.x;
        mouseState.y = mouseWithRatio.y;
        // Both flags are set together, so after a release up stays true and down false until the
        // next press.
        if (Input.GetMouseButtonDown(0))
        {
            mouseState.down = true;
            mouseState.up = false;
        }
        if (Input.GetMouseButtonUp(0))
        {
            mouseState.down = false;
            mouseState.up = true;
        }
    }

    /// <summary>
    /// Runs only while a highlighted button is held under the pointer: waits for the end of the
    /// frame, then plays animation 55 with its origin 60 units up and left of the button centre.
    /// </summary>
    IEnumerator OnPostRender()
    {
        if (_currentButton.action != -99 && _currentButton.buttonRect.Contains(mouseWithRatio) && _highlight)
        {
            yield return new WaitForEndOfFrame();
            VSAnimation.instance.NorriliaAnimation(55, _currentButton.buttonRect.center.x - 60, _currentButton.buttonRect.center.y - 60, 12, false, false, 255, 0, 100, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        }

    }

    public void DrawQuad(Rect position, Color color)
    {
        // Translates by ratioW on both axes and scales by ratioW, so position is in virtual units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(VSAnimation.instance.ratioW, VSAnimation.instance.ratioW), Quaternion.identity,
            new Vector3(VSAnimation.instance.ratioW, VSAnimation.instance.ratioW, 1));
        if (_quadTexture == null) _quadTexture = new Texture2D(1, 1);
        _quadTexture.SetPixel(0, 0, color);
        _quadTexture.Apply();
        // Sets the skin's default box background, so later boxes drawn with this skin also show
        // this colour.
        GUI.skin.box.normal.background = _quadTexture;
        GUI.Box(position, GUIContent.none);
    }

    public void VSLabel(float x, float y, int fontSize, string text, TextAnchor anchor, Color color, bool shadow)
    {
        // The size is divided by 1.25, doubled for the style and drawn at half scale, so 30 gives
        // 24, then a style size of 48, which shows as 24 virtual units; positions are doubled to
        // match the half-scale matrix.
        fontSize = (int)(fontSize / 1.25f);

        GUI.matrix = Matrix4x4.TRS(new Vector3(VSAnimation.instance.ratioW, VSAnimation.instance.ratioW), Quaternion.identity,
            new Vector3(VSAnimation.instance.ratioW / 2, VSAnimation.instance.ratioW / 2, 1));
        guiStyle.fontSize = fontSize*2;
        guiStyle.alignment = anchor;
        guiStyle.normal.textColor = color;

        guiStyleBack.font = guiStyle.font;
        guiStyleBack.fontSize = fontSize * 2;
        guiStyleBack.alignment = anchor;
        // Shadow in a fixed dark brown that keeps the label colour's alpha.
        guiStyleBack.normal.textColor = new Color(0.23529412f,0.105882354f,0f,color.a);
        // Five copies one unit off in the shadow style are drawn first, so the main label painted
        // last sits on top of them.
        if (shadow)
        {
            GUI.Label(new Rect((x + VSAnimation.instance.offsetX + 1)*2, (5 + y + VSAnimation.instance.offsetY + 2)*2, text.Length, fontSize), text, guiStyleBack);
            GUI.Label(new Rect((x + VSAnimation.instance.offsetX + 1)*2, (5 + y + VSAnimation.instance.offsetY + 1)*2, text.Length, fontSize), text, guiStyleBack);
            GUI.Label(new Rect((x + VSAnimation.instance.offsetX - 1)*2, (5 + y + VSAnimation.instance.offsetY - 1)*2, text.Length, fontSize), text, guiStyleBack);
            GUI.Label(new Rect((x + VSAnimation.instance.offsetX - 1)*2, (5 + y + VSAnimation.instance.offsetY + 1)*2, text.Length, fontSize), text, guiStyleBack);
            GUI.Label(new Rect((x + VSAnimation.instance.offsetX + 1)*2, (5 + y + VSAnimation.instance.offsetY - 1)*2, text.Length, fontSize), text, guiStyleBack);
        }
        GUI.Label(new Rect((x + VSAnimation.instance.offsetX)*2, (5 + y + VSAnimation.instance.offsetY)*2, text.Length, fontSize), text, guiStyle);

    }

    /// <summary>
    /// Overloads fill in defaults: shadow on, MiddleCenter anchor and white text.
    /// </summary>
    public void VSLabel(float x, float y, int fontSize, string text, TextAnchor anchor, Color color)
    {
        VSLabel(x, y, fontSize, text, anchor, color, true);
    }

    public void VSLabel(float x, float y, int fontSize, string text)
    {
        VSLabel(x, y, fontSize, text, TextAnchor.MiddleCenter, Color.white);
    }

    public void VSLabel(float x, float y, int fontSize, string text, TextAnchor anchor)
    {
        VSLabel(x, y, fontSize, text, anchor, Color.white);
    }

    public void VSLabel(float x, float y, int fontSize, string text, Color color)
    {
        VSLabel(x, y, fontSize, text, TextAnchor.MiddleCenter, color);
    }

    /// <summary>
    /// True while any key is held or any touch is present.
    /// </summary>
    public bool AnyAction()
    {
        return Input.anyKey || Input.touchCount > 0;
    }

    /// <summary>
    /// Tests only the position, not the mouse button.
    /// </summary>
    public bool HoverButton(VSButton button)
    {

        return button.buttonRect.Contains(mouseWithRatio);
    }

    /// <summary>
    /// Returns true only on the release frame, when the press started on a button with the same
    /// action and the pointer is still inside this one; always false while an alert view is open.
    /// </summary>
    public bool Button(VSButton button,bool withHightLight = true)
    {
        if (inAlertView)
        {
            return false;
        }
        _hoverAButton = false;
        if (Input.GetMouseButtonDown(0) && button.buttonRect.Contains(mouseWithRatio))
        {
            _currentButtonAction = button.action;
            _currentButton = button;
            _highlight = withHightLight;
        }
        else if (Input.GetMouseButton(0))
        {
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Any release ends the held button and highlight, wherever the pointer is.
            _currentButton.action = -99;
            _highlight = false;
            if (button.buttonRect.Contains(mouseWithRatio) && _currentButtonAction == button.action)
            {

                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same gesture rules as Button, but a click is acted on through ButtonPressed instead of
    /// returned.
    /// </summary>
    public void ButtonWithAction(VSButton button,bool withHighlight = true)
    {
        if (inAlertView)
        {
            return;
        }
        _hoverAButton = false;
        if (Input.GetMouseButtonDown(0) && button.buttonRect.Contains(mouseWithRatio))
        {
            _currentButtonAction = button.action;
            _currentButton = button;
            _highlight = withHighlight;
        }
        else if (Input.GetMouseButton(0))
        {
        }
        else if (Input.GetMouseButtonUp(0))
        {
            _currentButton.action = -99;
            _highlight = false;
            if (button.buttonRect.Contains(mouseWithRatio) && _currentButtonAction == button.action)
            {

                ButtonPressed(button.action);
            }
        }

    }

    /// <summary>
    /// Non-negative actions are scene indices; negative actions are commands, and values other than
    /// -1 and -4 do nothing.
    /// </summary>
    public static void ButtonPressed(int action)
    {
        if (action >= 0)
        {
            // An action of 3 sets the current scene to 3.
            ScenesManager.instance.currentScene = action;
        }
        else
        {
            switch (action)
            {
                case -1:
                    ASE_ChartBoost.ShowMoreApps();
                    break;
                // Switches sound and music together between 100 and 0, both in xGameVar and in
                // VSAudio.
                case -4: // enable disable music
                    if (xGameVar.SonActif == 0)
                    {
                        xGameVar.SonActif = 1;
                        xGameVar.Son = 100;
                        xGameVar.Music = 100;
                        VSAudio.instance.NorriliaVolumeSounds(100);
                        VSAudio.instance.NorriliaVolumeMusic(100);

                    }
                    else
                    {
                        xGameVar.SonActif = 0;
                        xGameVar.Son = 0;
                        xGameVar.Music = 0;
                        VSAudio.instance.NorriliaVolumeSounds(0);
                        VSAudio.instance.NorriliaVolumeMusic(0);

                    }
                    break;
                default:

                    break;
            }
        }


    }

    /// <summary>
    /// Drag-to-scroll over result with momentum and elastic edges, valid range from 0 down to
    /// -limit. Returns false only for a tap (released within 0.2 s and less than 5 pixels from the
    /// press), true otherwise, including while an alert view is open.
    /// </summary>
    public bool HorizontalScrollZone(Rect zone, ref float result, float limit = 99999)
    {
        if (inAlertView) return true;
        // Negated so the lower edge is a negative position; the default leaves the lower edge far
        // away.
        limit = -limit;
        if (Input.GetMouseButtonDown(0))
        {
            _lastMousePosX = Input.mousePosition.x;
            _firstMousePosX = Input.mousePosition.x;
            _timer = 0;

        }
        else if (Input.GetMouseButton(0))
        {
            // Drags only count while the pointer is in the zone; with pixelWorldScreenRatio.x
            // 0.02, a 10-pixel move adds 0.2 to result.
            if (zone.Contains(mouseWithRatio))
            {
                if (_lastMousePosX != Input.mousePosition.x)
                {
                    _xDistance = Input.mousePosition.x - _lastMousePosX;

                    result = result + _xDistance * pixelWorldScreenRatio.x;
                }
                _lastMousePosX = Input.mousePosition.x;
            }
            _timer += Time.deltaTime;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // A release after a still last frame drops the momentum.
            if (Input.mousePosition.x - _lastMousePosX == 0)
            {
                _xDistance = 0;
            }
            if (_timer <= 0.2f)
            {
                if (Mathf.Abs(_firstMousePosX - Input.mousePosition.x) < 5)
                {
                    _xDistance = 0;
                    return false;
                }
            }
        }

        else if (result >= 0)
        {
            // With no mouse activity, a position at or above 0 eases back to 0: with result 6 at
            // 60 fps the step is 6 * 10 / 60 = 1, giving 5.
            result = Mathf.MoveTowards(result, 0, (result) * 10 * Time.deltaTime);
        }
        else if (result <= limit)
        {
            // Past the lower edge it eases back to limit: with limit -100 and result -110 at 60
            // fps the step is 11 * 10 / 60, about 1.83.
            result = Mathf.MoveTowards(result, limit, (limit - result + 1) * 10 * Time.deltaTime);
        }
        else
        {
            if (_xDistance != 0)
            {
                // Momentum adds 0.4 of the last raw pixel step each frame and loses 4 * deltaTime
                // of it; it snaps to 0 within ±1.
                result = result + _xDistance * 0.4f;
                _xDistance = _xDistance - (_xDistance * 4 * Time.deltaTime);
                if (_xDistance >= -1 && _xDistance <= 1) _xDistance = 0;
            }
        }

        return true;
    }
    /// <summary>
    /// Projects this object to the screen, moves one pixel toward the screen origin on each axis
    /// (away from it at or below 0), maps back to world, and returns the difference in camera-local
    /// space, the world size of one pixel at this depth.
    /// </summary>
    private Vector3 getPixelRatio()
    {
        Vector3 ScreenCentre = Camera.main.WorldToScreenPoint(transform.position);
        if (ScreenCentre.x > 0)
        {
            ScreenCentre = ScreenCentre - Vector3.right;
        }
        else ScreenCentre = ScreenCentre + Vector3.right;
        if (ScreenCentre.y > 0)
        {
            ScreenCentre = ScreenCentre - Vector3.up;
        }
        else ScreenCentre = ScreenCentre + Vector3.up;

        Vector3 TempCentre = Camera.main.ScreenToWorldPoint(ScreenCentre);

        return Camera.main.transform.InverseTransformPoint(transform.position) - Camera.main.transform.InverseTransformPoint(TempCentre);
    }

    /// <summary>
    /// Fills and enables the alert view component; this class only sets inAlertView, never clears
    /// it.
    /// </summary>
    public void AlertView(int nButton, string title, string message, AlertViewCallback callback, string btn1, string btn2 = "")
    {
        av.nButton = nButton;
        av.title = title;
        av.message = message;
        av.callback = callback;
        av.btn1 = btn1;
        av.btn2 = btn2;
        av.enabled = true;
        inAlertView = true;
    }
}
