/*
 * Stores a list of names in PlayerPrefs under the keys "Names0", "Names1" and so on, and reads
 * each value back after writing it.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Helper
{
    public static Helper help;
    public static List<string> nameList;
    public Helper()
    {
    }

    /// <summary>
    /// Replaces the static nameList with a new list, then writes the preferences to disk.
    /// </summary>
    public static void SaveNames(List<string> names)
    {
        nameList = new List<string>();
        for (int i = 0; i < names.Count; i++)
        {
            PlayerPrefs.SetString("Names" + i, names[i]);
            nameList.Add(PlayerPrefs.GetString("Names" + i));
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// nameList must already hold at least names.Count entries, for example from SaveNames, because
    /// indexing replaces items and does not add them.
    /// </summary>
    public void LoadNames(List<string> names)
    {
        for (int i = 0; i < names.Count; i++)
        {
            PlayerPrefs.SetString("Names" + i, names[i]);
            nameList[i] = PlayerPrefs.GetString("Names" + i);
        }
    }
    /// <summary>
    /// Writes the same keys and returns the values read back as a new array, leaving nameList
    /// unchanged.
    /// </summary>
    public string[] Names(List<string> names)
    {
        string[] nameLis = new string[names.Count];
        for (int i = 0; i < names.Count; i++)
        {
            PlayerPrefs.SetString("Names" + i, names[i]);
            nameLis[i] = PlayerPrefs.GetString("Names" + i);
        }
        return nameLis;
    }
}
