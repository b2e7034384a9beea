/*
 * Keeps a recent-names list for a dropdown, stored in PlayerPrefs as a count under num and entries
 * under Nam1 to NamN. Start loads them newest first, Select moves the picked name to the top, and
 * SaveNames adds a new name to storage and to the front of the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewUI : MonoBehaviour
{
    public TMP_Dropdown nameList;
    public TMP_InputField name;
    bool keyboard;

    List<string> c_nam = new List<string>();

    void Start()
    {
        // Counts down so the highest-numbered, newest name comes first: with num 3 the order is
        // Nam3, Nam2, Nam1.
        for (int i = PlayerPrefs.GetInt("num", 0); i >= 1; i--)
        {
            c_nam.Add(PlayerPrefs.GetString("Nam" + i));
        }

        nameList.ClearOptions();
        nameList.AddOptions(c_nam);
        if (nameList.options != null && nameList.options.Count > 0) { name.text = nameList.options[nameList.value].text; }

        print(PlayerPrefs.GetInt("num"));
        print(PlayerPrefs.GetString("Nam" + 3));
        print(c_nam);
    }

    void Update()
    {

    }


    public void ShowList()
    {
        nameList.ClearOptions();
        nameList.AddOptions(c_nam);
        if (nameList.options != null && nameList.options.Count > 0) { name.text = nameList.options[nameList.value].text; }
        nameList.Show();
    }

    /// <summary>
    /// Reads the dropdown's own value rather than opt, then rebuilds the options so the chosen name
    /// sits at index 0.
    /// </summary>
    public void Select(int opt)
    {
        name.text = nameList.options[nameList.value].text;
        string val = nameList.options[nameList.value].text;
        c_nam.Remove(nameList.options[nameList.value].text);
        c_nam.Insert(0, val);
        nameList.ClearOptions();
        nameList.AddOptions(c_nam);
        nameList.value = 0;
    }

    public void SaveNames(string names)
    {
        // Empty names and names already in the list are not saved. The count is raised first, so
        // with num 2 the new name is stored as Nam3.
        if (c_nam.Contains(names) || names == string.Empty)
        {
            return;
        }
        PlayerPrefs.SetInt("num", PlayerPrefs.GetInt("num") + 1);
        PlayerPrefs.SetString("Nam" + PlayerPrefs.GetInt("num"), names);
        c_nam.Insert(0, PlayerPrefs.GetString("Nam" + PlayerPrefs.GetInt("num")));
    }

}
