/*
 * Builds the option lists of an appliance entry form each time it is enabled: appliance names,
 * AC/DC type, a placeholder wattage list, and hourly start and end times. When an appliance is
 * chosen, RespectiveWattList replaces the wattage options with the values listed for it, and it
 * shows the free-text name input only for Others. The appliance name is looked up by list index,
 * so the name dropdown's options have to stay in the order of applainceNames, which
 * PopulateNameList guarantees.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NamePanelController : MonoBehaviour
{

    public GameObject nameInput;
    public GameObject wattInput;
    public Dropdown aplainceName;
    /// <summary>
    /// Index 0 is a placeholder, and RespectiveWattList maps it to the Select Watts list.
    /// </summary>
    List<string> applainceNames = new List<string>()
    { "Select Name","Fans","Tube Lights","Bulbs","E.Savers","LED Lights","Water Pumps",
     "Washing Machine","Filter","Fridge","AC","Iron","TV/LCD","Computer","Laptops","Others"};

    public Dropdown powerOfApplaince;
    List<string> power;

    public Dropdown typeOfApplaince;
    List<string> type = new List<string>()
    { "Type","AC","DC"};

    public Dropdown timmingFrom;
    /// <summary>
    /// Index 0 is blank, so index n is hour n minus 1: index 9 is 08:00. Both time lists follow the
    /// same layout.
    /// </summary>
    List<string> t_from = new List<string>() { " ","00:00","01:00", "02:00", "03:00","04:00", "05:00", "06:00", "07:00", "08:00", "09:00",
    "10:00","11:00","12:00","13:00","14:00","15:00","16:00","17:00","18:00","19:00","20:00","21:00","22:00","23:00"};

    public Dropdown timmingTo;
    List<string> t_to = new List<string>() { " ", "00:00", "01:00", "02:00", "03:00", "04:00", "05:00", "06:00", "07:00", "08:00", "09:00",
    "10:00","11:00","12:00","13:00","14:00","15:00","16:00","17:00","18:00","19:00","20:00","21:00","22:00","23:00"};



    /// <summary>
    /// Running on every enable rebuilds all five dropdowns, which discards any wattage list left
    /// from an earlier selection.
    /// </summary>
    private void OnEnable()
    {

        PopulateNameList();
        PopulateType();
        PopulateWatts();
        PopulateTiming();

    }

    void PopulateNameList()
    {
       aplainceName.ClearOptions();
        aplainceName.AddOptions(applainceNames);
    }

    void PopulateType()
    {
        typeOfApplaince.ClearOptions();
        typeOfApplaince.AddOptions(type);
    }

    /// <summary>
    /// Holds only the placeholder until an appliance is picked.
    /// </summary>
    void PopulateWatts()
    {power=new List<string>() { "Select Watts" }; powerOfApplaince.ClearOptions(); powerOfApplaince.AddOptions(power);}

    void PopulateTiming()
    {
        timmingFrom.ClearOptions();
        timmingTo.ClearOptions();
        timmingFrom.AddOptions(t_from);
        timmingTo.AddOptions(t_to);
    }


    /// <summary>
    /// index is the name dropdown's selection, and an index past the 16 names throws. The name
    /// input is hidden first and shown again only for Others.
    /// </summary>
    public void RespectiveWattList(int index)
    {
        powerOfApplaince.ClearOptions();
        nameInput.SetActive(false);
        string appName = applainceNames[index];

        // Each list starts with a blank entry and ends with Other; an unmatched name gets the
        // Select Watts placeholder instead.
        if (appName == "Fans")
        {power = new List<string>() { " ","12","65","70","120","160","180","220","Other"};}

        else if (appName == "Tube Lights")
        {power = new List<string>() { " ", "40", "60","Other" }; }

        else if (appName == "Bulbs")
        { power = new List<string>() { " ", "60", "100", "1000", "Other" }; }

        else if (appName == "E.Savers")
        {power = new List<string>() { " ", "18", "24" ,"40","Other" }; }

        else if (appName == "LED Lights")
        {power = new List<string>() { " ", "6", "8", "10", "12","14","Other" }; }

        else if (appName == "Water Pumps")
        {power = new List<string>() { " ", "650", "1400", "2600", "3000","Other" }; }

        else if (appName == "Washing Machine")
        {power = new List<string>() { " ","500", "600" , "750" ,"Other" }; }

        else if (appName == "Filter")
        {power = new List<string>() { " ", "70", "100", "Other" }; }

        else if (appName == "Fridge")
        {power = new List<string>() { " ", "500","600" ,"750" ,"Other"}; }

        else if (appName == "AC")
        {power = new List<string>() { " ", "500", "650" , "750" ,"1000" , "1500","2000","2200","3500","Other"}; }
        
        else if (appName == "Iron")
        {power = new List<string>() { " ", "800", "1000","Other"  }; }

        else if (appName == "TV/LCD")
        {power = new List<string>() { " ", "45","70","90","120","150","220","250","Other" }; }

        else if (appName == "Computer")
        {power = new List<string>() { " ", "60", "75", "100","120","150","220","250","Other"  }; }

        else if (appName == "Laptops")
        {power = new List<string>() { " ", "15" , "30" , "45" , "60" , "Other"  }; }

        else if (appName == "Others")
        {power = new List<string>() { " ", "Other"}; nameInput.SetActive(true); }

        else { power = new List<string>() { "Select Watts" }; }

        // power is rebuilt on each call, so the wattage dropdown shows only the latest appliance's
        // values.
        powerOfApplaince.AddOptions(power);
    }
}
