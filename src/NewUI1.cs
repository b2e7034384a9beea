/*
 * Applies the same recent-list pattern to amounts: entries persist in PlayerPrefs under a_num and
 * Amount1 to AmountN, load newest first, move to the top when picked and are put at the front when
 * saved.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewUI1 : MonoBehaviour {

    public TMP_Dropdown amountList;
    public TMP_InputField amount;

    List<string> c_amount = new List<string>();

    // Use this for initialization
    void Start () {
        // Counts down from a_num so the newest amount is at index 0 and fills the input field.
        for (int i = PlayerPrefs.GetInt("a_num", 0); i >= 1; i--)
        {
            c_amount.Add(PlayerPrefs.GetString("Amount" + i));
        }

        amountList.ClearOptions();
        amountList.AddOptions(c_amount);
        if (amountList.options != null && amountList.options.Count > 0) { amount.text = amountList.options[amountList.value].text; }
    }
	

    public void ShowList()
    {
        amountList.ClearOptions();
        amountList.AddOptions(c_amount);
        if (amountList.options != null && amountList.options.Count > 0) { amount.text = amountList.options[amountList.value].text; }
        amountList.Show();
    }

    /// <summary>
    /// Uses the dropdown's current value rather than opt, and resets the selection to 0, where the
    /// picked amount now sits.
    /// </summary>
    public void Select(int opt)
    {
        amount.text = amountList.options[amountList.value].text;
        string val = amountList.options[amountList.value].text;
        c_amount.Remove(amountList.options[amountList.value].text);
        c_amount.Insert(0, val);
        amountList.ClearOptions();
        amountList.AddOptions(c_amount);
        amountList.value = 0;
    }

    public void SaveAmount(string names)
    {
        if (c_amount.Contains(names) || names == string.Empty)
        {
            return;
        }
        // Skips empty and already-listed amounts, then raises a_num before storing, so with a_num
        // 2 the new amount becomes Amount3.
        PlayerPrefs.SetInt("a_num", PlayerPrefs.GetInt("a_num") + 1);
        PlayerPrefs.SetString("Amount" + PlayerPrefs.GetInt("a_num"), names);
        c_amount.Insert(0, PlayerPrefs.GetString("Amount" + PlayerPrefs.GetInt("a_num")));
    }
}
