/*
 * Applies the same recent-list pattern to ages: entries persist in PlayerPrefs under age_num and
 * Age1 to AgeN, load newest first, move to the top when picked and are put at the front when
 * saved.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewUI2 : MonoBehaviour {

    public TMP_Dropdown ageList;
    public TMP_InputField age;
    List<string> ages = new List<string>();

    // Use this for initialization
    void Start () {
        // Loads from age_num down to 1, so the newest stored age is shown first.
        for (int i = PlayerPrefs.GetInt("age_num", 0); i >= 1; i--)
        {
            ages.Add(PlayerPrefs.GetString("Age" + i));
        }

        ageList.ClearOptions();
        ageList.AddOptions(ages);
        if (ageList.options != null && ageList.options.Count > 0) { age.text = ageList.options[ageList.value].text; }
    }
	
	



    public void ShowList()
    {
        ageList.ClearOptions();
        ageList.AddOptions(ages);
        if (ageList.options != null && ageList.options.Count > 0) { age.text = ageList.options[ageList.value].text; }
        ageList.Show();
    }

    /// <summary>
    /// Moves the chosen age to the front and selects index 0, keeping the dropdown and the list in
    /// the same order.
    /// </summary>
    public void Select(int opt)
    {
        age.text = ageList.options[ageList.value].text;
        string val = ageList.options[ageList.value].text;
        ages.Remove(ageList.options[ageList.value].text);
        ages.Insert(0, val);
        ageList.ClearOptions();
        ageList.AddOptions(ages);
        ageList.value = 0;
    }

    public void SaveAge(string names)
    {
        if (ages.Contains(names) || names == string.Empty)
        {
            return;
        }
        // Empty and duplicate ages return early; otherwise the count goes up first and names the
        // new key.
        PlayerPrefs.SetInt("age_num", PlayerPrefs.GetInt("age_num") + 1);
        PlayerPrefs.SetString("Age" + PlayerPrefs.GetInt("age_num"), names);
        ages.Insert(0, PlayerPrefs.GetString("Age" + PlayerPrefs.GetInt("age_num")));
    }
}
