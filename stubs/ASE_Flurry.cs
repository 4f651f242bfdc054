// Stand-in for the Flurry analytics plugin: there is no analytics service here, so it only logs.
using UnityEngine;

public class ASE_Flurry
{
    public static void Init(string apiKey)
    {
        Debug.Log("ASE_Flurry.Init(" + apiKey + ")");
    }

    public static void Stop()
    {
        Debug.Log("ASE_Flurry.Stop()");
    }
}
