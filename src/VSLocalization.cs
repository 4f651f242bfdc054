/*
 * Singleton that loads one JSON string table per language from Resources and looks up text by
 * category and key paths. Awake loads the table for the starting language, which is EN as the
 * enum's default. Setting currenLang to a different value stores it, writes its index to
 * xGameVar.GameLanguage and reloads the table. All lookups read _root, so they depend on Awake
 * having run.
 */
using System;
using UnityEngine;
using LitJson;

public enum LANGUAGE
    {
        EN,
        FR,
        DE,
        ES,
        PL,
        IT
    };

public class VSLocalization : MonoBehaviour
    {
        private static VSLocalization _instance;

        private LANGUAGE _currentLang;
        private JsonData _root;

        //--------------
        public static VSLocalization instance
        {
            get { return _instance; }
        }

        public LANGUAGE currenLang
        {
            get { return _currentLang; }
            
            
            set
            {
                if (value != _currentLang)
                {
              	// Values above 5 fall outside the six members and become EN.
              	if((int)value >5)
					{
                        _currentLang = LANGUAGE.EN;	
					}
					else {                    _currentLang = value; }
                    xGameVar.GameLanguage = (int)_currentLang;
                    LoadFile();
                }
            }
        }

        /// <summary>
        /// Only FR has its own text; every other language gets the English one.
        /// </summary>
        public string comingSoon
        {
            get {
                switch (currenLang)
                {
                    case LANGUAGE.EN:
                        return "Coming\nSoon";
                    case LANGUAGE.FR:
                        return "Prochainement";
                    default:
                        return "Coming\nSoon";
                }
            }
        }

        void Awake()
        {
            if (_instance != null)
            {
                Destroy(this);
                return;
            }

            _instance = this;
            LoadFile();
        }
        private void LoadFile()
        {
            // The name comes from the lowercased enum member, so FR loads txt_fr.json from the
            // Localization folder.
            string _file = "txt_" + Convert.ToString(_currentLang).ToLower() + ".json";
            Debug.Log("JSON File : " + _file);
            TextAsset jsonTextData = Resources.Load("Localization/" + _file) as TextAsset;
            _root = JsonMapper.ToObject(jsonTextData.text);

            // Only the parsed _root is kept after the asset is unloaded.
            Resources.UnloadAsset(jsonTextData);
        }

        /// <summary>
        /// Two-level lookup, cast to string.
        /// </summary>
        public string TXTL(string category, string key)
        {
            return (string)_root[category][key];
        }

        /// <summary>
        /// Walks keys to any depth; ("menu", "play") is the same as TXTL("menu", "play").
        /// </summary>
        public string TXTL2(params string[] keys)
        {
            JsonData json = _root;
            for (int i = 0; i < keys.Length; i++)
            {
                json = json[keys[i]];
            }
            return (string)json;
        }

        /// <summary>
        /// Reads one element of an array-valued category.
        /// </summary>
        public string ATXTL(string category, int index)
        {
            return (string)_root[category][index];
        }

        /// <summary>
        /// Serialises and re-parses the node, so the caller gets a separate copy and changes to it
        /// do not reach _root.
        /// </summary>
        public JsonData ATXTL2(params string[] keys)
        {
            JsonData json = _root;
            for (int i = 0; i < keys.Length; i++)
            {
                json = json[keys[i]];
            }

            return JsonMapper.ToObject(json.ToJson());
        }

        /// <summary>
        /// Number of elements or members in the category.
        /// </summary>
        public int ATXTLCNT(string category)
        {
            return _root[category].Count;
        }


    
}
