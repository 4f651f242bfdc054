/*
 * Keeps the first GameManager as a global access point, restores settings and high scores from
 * PlayerPrefs into the static fields of xGameVar, and writes the same keys back when the
 * application quits. Awake also starts the ad and analytics services and caches ads in advance,
 * while OnApplicationQuit stops analytics before saving. Keys missing on a first run fall back to
 * defaults.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	private static GameManager _instance;

	public long remainingTimeWheel;

	public static GameManager instance {
		get { return _instance;}
	}

	public int DifficultyLevel;

	void Awake()
	{
		// Any later copy removes only this component and returns before loading, so settings are
		// read and services started once.
		if (_instance != null) {
			Destroy(this);
			return;
		}
		
		_instance = this;

		// On regarde s'il y a des choses sauvegarder
		if (  PlayerPrefs.HasKey("Music")  ) {
				xGameVar.Music = PlayerPrefs.GetInt ("Music");
			} else {
                xGameVar.Music = 100;
			}
			
			if (  PlayerPrefs.HasKey("Son")  ) {
				xGameVar.Son = PlayerPrefs.GetInt ("Son");
			} else {
                xGameVar.Son = 100;
			}
			
			if (  PlayerPrefs.HasKey("SonActif")  ) {
				xGameVar.SonActif = PlayerPrefs.GetInt ("SonActif");
			} else {
                xGameVar.SonActif = 1;
			}
			
			if (  PlayerPrefs.HasKey("Audio")  ) {
				xGameVar.Audio = PlayerPrefs.GetInt ("Audio");
			} else {
                xGameVar.Audio = 100;
			}
			
			// GameLanguage and Language are stored separately, but both default to the device
			// language when unsaved.
			if (  PlayerPrefs.HasKey("GameLanguage")  ) {
				xGameVar.GameLanguage = PlayerPrefs.GetInt ("GameLanguage");
			} else {
                xGameVar.GameLanguage = getCountry();
			}
			
			if (  PlayerPrefs.HasKey("Language")  ) {
				xGameVar.Language = PlayerPrefs.GetInt ("Language");
			} else {
                xGameVar.Language = getCountry();
			}

			if (PlayerPrefs.HasKey("HighScore1")) {
				xGameVar.HighScore1 = PlayerPrefs.GetInt ("HighScore1");
			} else {
                xGameVar.HighScore1 = 0;
			}
			
			if (PlayerPrefs.HasKey("HighScore2")) {
				xGameVar.HighScore2 = PlayerPrefs.GetInt ("HighScore2");
			} else {
                xGameVar.HighScore2 = 0;
			}
			
			if (PlayerPrefs.HasKey("HighScore3")) {
				xGameVar.HighScore3 = PlayerPrefs.GetInt ("HighScore3");
			} else {
                xGameVar.HighScore3 = 0;
			}
			
			if (PlayerPrefs.HasKey("HighScore4")) {
				xGameVar.HighScore4 = PlayerPrefs.GetInt ("HighScore4");
			} else {
                xGameVar.HighScore4 = 0;
			}
        // Init is called before the caching calls, and the "Default" interstitial location is
        // cached ahead of use.
        ASE_ChartBoost.Init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
        ASE_ChartBoost.CacheMoreApps();
        ASE_ChartBoost.CacheInterstitial("Default");
        ASE_Flurry.Init("YOUR_FLURRY_API_KEY");
	}

    /// <summary>
    /// Maps the name of Application.systemLanguage to an eLanguage value; only French, German,
    /// Spanish and Italian are recognised, and any other language, such as Japanese, gives ENGLISH.
    /// </summary>
    private int getCountry()
    {
        string status = Application.systemLanguage.ToString();
        if (status == "French")
        {
            return (int)eLanguage.FRENCH;
        }
        else if (status == "German")
        {
            return (int)eLanguage.GERMAN;
        }
        else if (status == "Spanish")
        {
            return (int)eLanguage.SPANISH;
        }
        else if (status == "Italian")
        {
            return (int)eLanguage.ITALIAN;

        }
        else
        {
            return (int)eLanguage.ENGLISH;
        }
    }

	public static void ResetGame() {
    }
	
	// Update is called once per frame
	void Update () {

	}

	void OnApplicationQuit()
	{
        ASE_Flurry.Stop();
        // Only these ten values are saved; the other xGameVar fields are not written here.
        PlayerPrefs.SetInt ("Music", xGameVar.Music);
        PlayerPrefs.SetInt ("Son", xGameVar.Son);
        PlayerPrefs.SetInt ("SonActif", xGameVar.SonActif);
        PlayerPrefs.SetInt ("Audio", xGameVar.Audio);
        PlayerPrefs.SetInt ("GameLanguage", xGameVar.GameLanguage);
        PlayerPrefs.SetInt ("Language", xGameVar.Language);
        PlayerPrefs.SetInt ("HighScore1", xGameVar.HighScore1);
        PlayerPrefs.SetInt ("HighScore2", xGameVar.HighScore2);
        PlayerPrefs.SetInt ("HighScore3", xGameVar.HighScore3);
        PlayerPrefs.SetInt ("HighScore4", xGameVar.HighScore4);
	}
}
