/*
 * Static helpers: a check that the player runs on iPhone or Android, flattening of a string
 * dictionary into two parallel arrays, and splitting of a data string whose first letter codes an
 * event number.
 */
using UnityEngine;
using System.Collections.Generic;

public class ASE_Tools
{
    static public bool Available { get { return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android; } }

    static public void DictionaryToArrays(Dictionary<string, string> dict, out string[] sKeys, out string[] sValues)
    {
        // Both outputs stay null for a null dictionary; otherwise entry i of sKeys pairs with
        // entry i of sValues, in the dictionary's enumeration order.
        sKeys = null;
        sValues = null;
        if (dict == null)
            return;

        sKeys = new string[dict.Count];
        sValues = new string[dict.Count];
        int i = 0;
        foreach (KeyValuePair<string, string> item in dict)
        {
            sKeys[i] = item.Key;
            sValues[i] = item.Value;
            i++;
        }
    }

    static public int GetDataEvent(string sData)
    {
        // The event counts from 'A': "Cabc" gives event 2 and message "abc"; null or empty gives
        // -1 here and an empty message below.
        if (string.IsNullOrEmpty(sData)) return -1;
        return sData[0] - 'A';
    }
    static public string GetDataMessage(string sData)
    {
        if (string.IsNullOrEmpty(sData))
            return string.Empty;
        return sData.Substring(1);
    }
}
