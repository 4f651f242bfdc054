/*
 * Draws a bottom bar of scene-loading buttons and a right-hand log column that persists across
 * scene loads, and gives the example scenes a static layout and log hub. The static members reach
 * the single instance through Instance, which builds one on demand, so AddLog, Width and Height
 * work even before a menu object exists. Width and Height describe the area left of the log column
 * and above the bar, which screens such as ShowUnavaibility fill.
 */
using System.Collections.Generic;
using UnityEngine;

/* ASE - Sample */
public class ASE_MainMenuExample : MonoBehaviour {

    public string[] Scenes = new string[] { "AdMobExample", "ChartBoostExample", "FacebookExample" };
    private int nSelectedScene = -1;

    float fHeightBarPercentage = 0.2f;

    private const int LOG_MAX = 10;
    List<string> sLogs = null;

    static ASE_MainMenuExample instance = null;
    /// <summary>
    /// A newer copy destroys the previous component and takes its place, so the most recently
    /// awakened menu wins and its log list starts empty.
    /// </summary>
    void Awake ()
    {
        // *** Singleton ***
        if(instance != null)
        {
            Destroy(instance);
            instance = null;
        }
        DontDestroyOnLoad(this);
        instance = this;

        sLogs = new List<string>();
    }

    void OnGUI()
    {
        // Integer division splits the screen into one column per scene plus one for the log; a
        // width of 800 with three scenes gives 200 each.
        float fWidth = Screen.width / (Scenes.Length + 1);
        float fHeight = Screen.height * fHeightBarPercentage;
        float fPosY = Screen.height - fHeight;

        for (int i = 0; i < Scenes.Length; i ++)
        {
            // The button of the scene last loaded from here is drawn disabled; enabled is restored
            // after every button so only that one is affected.
            if (i == nSelectedScene)
            {
                GUI.enabled = false;
            }
            if (GUI.Button(new Rect(i * fWidth, fPosY, fWidth, fHeight), "Load\n" + Scenes[i]))
            {
                nSelectedScene = i;
                Application.LoadLevel(Scenes[i]);
            }
            GUI.enabled = true;
        }

        GUI.Box(new Rect(Screen.width - fWidth, 0, fWidth, Screen.height), string.Empty);

        if (sLogs.Count > 0)
        {
            float logSpacing = Screen.height/(float)LOG_MAX;
            for (int i = 0; i < sLogs.Count; i ++)
            {
                GUI.Label (new Rect(Screen.width - fWidth, i * logSpacing, fWidth, logSpacing), sLogs[i]);
            }
        }
    }

    static ASE_MainMenuExample Instance
    {
        get
        {
            if(instance == null)
            {
                // AddComponent runs Awake at once, which assigns instance, so the getter returns
                // the new component.
                GameObject go = new GameObject("ASE_MainMenuExample");
                go.AddComponent<ASE_MainMenuExample> ();
            }
            return instance;
        }
    }
    
    public static void AddLog (string sNewLog)
    {
        Instance.sLogs.Add (sNewLog);
        // Adding an eleventh entry drops the oldest, so at most LOG_MAX lines show, each one tenth
        // of the screen high.
        if (Instance.sLogs.Count > LOG_MAX)
        {
            Instance.sLogs.RemoveAt(0);
        }
    }

    public static float Height
    {
        get
        {
            // A 1000-pixel-high screen with the 0.2 bar gives 800, the height above the scene
            // buttons.
            return Screen.height * (1f - Instance.fHeightBarPercentage);
        }
    }

    public static float Width
    {
        get
        {
            return Screen.width - Screen.width / (Instance.Scenes.Length + 1);
        }
    }

    public static void ShowUnavaibility ()
    {
        GUI.Box (new Rect (0, 0, Width, Height), "THESE FUNCTIONS ARE ONLY AVAIBLE ON A IOS/ANDROID DEVICE");
    }
}
