/*
 * Singleton that fetches a time value once from a server and then advances it locally by one each
 * second. init stores two callbacks and starts the request. The first callback gets success with
 * the parsed value, or failure with kNoConnectionToServerTime. After success, updateTime runs
 * every second, incrementing the value and passing it to the second callback.
 */
using System;
using UnityEngine;
using System.Collections;

public enum VSSTResult
    {
        VSSTResultSuccess,
        VSSTResultFailure,
        VSSTResultProgress,
        VSSTResultCancel
    };

public class VSServerTime : MonoBehaviour
{
    public string url = "http://time.server.example/gettime.php";
    public const int kNoConnectionToServerTime = -99999999;
    private static VSServerTime _instance;

    private WWW _www;
    private completionBlock initCallback;
    private completionUpdateBlock updateCallback;
    private long _timeServer;

    public static VSServerTime instance
    {
        get { return _instance; }
    }

    public bool isInit { get; private set; }

    void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }

        _instance = this;
        isInit = false;
    }

    // public
    public void init(completionBlock initCallback, completionUpdateBlock updateCallback)
    {
        // If either callback is null nothing starts and isInit stays false.
        if (initCallback == null || updateCallback == null)
        {
            return;
        }

        this.initCallback = initCallback;
        this.updateCallback = updateCallback;
        StartCoroutine(makeRequest());
        isInit = true;
    }

    IEnumerator makeRequest()
    {
        _www = new WWW(url);
        yield return _www;

        if (string.IsNullOrEmpty(_www.error))
        {
            // The response body must be an integer; Convert.ToInt64 throws otherwise.
            _timeServer = Convert.ToInt64(_www.text);
            initCallback(VSSTResult.VSSTResultSuccess, _timeServer);
            InvokeRepeating("updateTime", 0, 1);
        }
        else
        {
            initCallback(VSSTResult.VSSTResultFailure, kNoConnectionToServerTime);
        }
        _www.Dispose();
    }

    public void updateTime()
    {
        _timeServer++;
        updateCallback(_timeServer);
    }

    // tools
    public static string intTimeToString(long time)
    {
        // 3725 seconds gives 1 hour, 125 left, 2 minutes and 5 seconds, so 01:02:05; hours do not
        // wrap at 24.
        long heure = time / (60 * 60);
        long time2 = time - (heure * (60 * 60));
        long min = time2 / (60);
        time2 = time2 - (min * (60));
        long sec = time2;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", heure, min, sec);
    }
}
