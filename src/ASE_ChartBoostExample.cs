using UnityEngine;

/* ASE - Sample */
public class ASE_ChartBoostExample : MonoBehaviour {

    public string AppID = "YOUR_APP_ID";
    public string AppSignature = "YOUR_APP_SIGNATURE";

    // Use this for initialization
    void Awake () {
        // Passes this object's name to ASE_ChartBoost. ChartBoostEvent below is declared on this
        // object.
        ASE_ChartBoost.SetGameObjectName (name);
    }
	
	void OnGUI () {
        if (ASE_Tools.Available)
        {
            float fWidth = ASE_MainMenuExample.Width;
            // Five buttons share the area above the scene bar. For example, a 1000 px screen with
            // a 0.2 bar gives Height 800, so each row is 160.
            float fHeight = ASE_MainMenuExample.Height / 5f;
            float fTmpPostY = 0;
            if (GUI.Button(new Rect(0, fTmpPostY, fWidth, fHeight), "Init"))
            {
                // MANDATORY, MUST BE CALLED
                ASE_ChartBoost.Init(AppID, AppSignature);
            }
            // The += moves the row down before the Rect is built. The first button stays at 0 and
            // each later one is one row lower.
            if (GUI.Button(new Rect(0, fTmpPostY += fHeight, fWidth, fHeight), "Show Interstitial"))
            {
                ASE_ChartBoost.ShowInterstitial("MY_LOCATION"); // 'MY_LOCATION' must be replace by your ad target location
            }
            if (GUI.Button(new Rect(0, fTmpPostY += fHeight, fWidth, fHeight), "Cache Interstitial"))
            {
                ASE_ChartBoost.CacheInterstitial("MY_LOCATION"); // 'MY_LOCATION' must be replace by your ad target location
            }
            if (GUI.Button(new Rect(0, fTmpPostY += fHeight, fWidth, fHeight), "Show More Apps"))
            {
                ASE_ChartBoost.ShowMoreApps();
            }
            if (GUI.Button(new Rect(0, fTmpPostY += fHeight, fWidth, fHeight), "Cache More Apps"))
            {
                ASE_ChartBoost.CacheMoreApps();
            }
        }
        else
        {
            ASE_MainMenuExample.ShowUnavaibility();
        }
	}

    // MANDATORY IF YOU WANT TO USE EVENTS
    void ChartBoostEvent (string sData)
    {
        string sLog = ((ASE_ChartBoost.ChartBoostEvent)ASE_Tools.GetDataEvent(sData)).ToString();

        if (sData.Length > 1) // there is a message
        {
            sLog += " : " + ASE_Tools.GetDataMessage (sData);
        }

        ASE_MainMenuExample.AddLog (sLog);
    }
}
