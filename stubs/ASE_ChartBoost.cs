// Stand-in for the ChartBoost ad plugin. There is no ad network here: each show or cache answers
// the object named by SetGameObjectName through SendMessage("ChartBoostEvent", data), data being
// the event's letter ('A' + event) then the location, saying that no ad could be had.
using UnityEngine;

public class ASE_ChartBoost
{
    public enum ChartBoostEvent
    {
        NoInterstitial,
        NoMoreApps
    }

    private static string gameObjectName;

    public static void SetGameObjectName(string name)
    {
        gameObjectName = name;
    }

    public static void Init(string appId, string appSignature)
    {
        Debug.Log("ASE_ChartBoost.Init(" + appId + ")");
    }

    public static void ShowInterstitial(string location)
    {
        Answer("ShowInterstitial", ChartBoostEvent.NoInterstitial, location);
    }

    public static void CacheInterstitial(string location)
    {
        Answer("CacheInterstitial", ChartBoostEvent.NoInterstitial, location);
    }

    public static void ShowMoreApps()
    {
        Answer("ShowMoreApps", ChartBoostEvent.NoMoreApps, "");
    }

    public static void CacheMoreApps()
    {
        Answer("CacheMoreApps", ChartBoostEvent.NoMoreApps, "");
    }

    private static void Answer(string call, ChartBoostEvent answer, string location)
    {
        Debug.Log("ASE_ChartBoost." + call + "(" + location + ")");
        GameObject target = gameObjectName == null ? null : GameObject.Find(gameObjectName);
        if (target != null)
        {
            target.SendMessage("ChartBoostEvent", (char)('A' + (int)answer) + location);
        }
    }
}
