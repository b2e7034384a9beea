/*
 * Shows or hides a supplementary-options panel by playing its "SupTrue" and "SupFalse" clips. The
 * master toggle may only turn on once a sum assured has been typed. The off field records that the
 * panel was opened, so ClearText plays the closing clip only once when the text is emptied.
 * Disabling the component unchecks every toggle through RemoveSuppli, so the panel starts cleared
 * when it is next shown.
 */
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

public class Supplementary : MonoBehaviour
{
    public Toggle[] sup;
    public Toggle addsup;
    public Animation anim;
    public TMP_InputField sumAssure;
    public GameObject enterSA;
    public GameObject fill;
    public GameObject aib;
    public GameObject adb;

    int sumAssured;

    bool off;
    void OnEnable()
    {
    
    }

    void OnDisable()
    {
       
        RemoveSuppli();
    }
    public void AddSuplimentry(bool @add)
    {
        if (add)
        {
           
         // Only the empty string is rejected here; any other text, including text that is not a
         // number, opens the panel.
         if(sumAssure.text == string.Empty)
         {
            enterSA.SetActive(true);
             // Setting isOn raises the toggle's onValueChanged, so listeners see the toggle go
             // back off.
             addsup.isOn = false;
         }
         else
         {
            anim.Play("SupTrue");
            off = true;
         }
        }
        else
        {
            RemoveSuppli();
        }
    }

     public void AddSuplimentryEdowment(bool @add)
    {
        if (add)
        {
         if(sumAssure.text == string.Empty)
         {
            enterSA.SetActive(true);
             addsup.isOn = false;
         }
         else
         {




            // For the Soldier job both the AIB and ADB options are hidden; any other saved job
            // shows them.
            if (PlayerPrefs.GetString("Job") == "Soldier")
            {
                aib.SetActive(false);
                adb.SetActive(false);
            }

            else
            {
                aib.SetActive(true);
                adb.SetActive(true);
            }
            anim.Play("SupTrue");
            off = true;
         }
        }
        else
        {
            RemoveSuppli();
        }
    }


   
    public void RemoveSuppli()
    {
        addsup.isOn = false;
        
        foreach (var item in sup)
        {
             item.isOn = false;
        }
        anim.Play("SupFalse");
    }

    public void ClearText()
    {
        addsup.isOn = false;
        foreach (var item in sup)
        {
             item.isOn = false;
        }

        if(sumAssure.text == string.Empty)
        {
            if(off == true)
            {
                 anim.Play("SupFalse");
                 off = false;
            }
           
        }
    }


    public void InputCheck()
    {
        // int.Parse throws FormatException on empty or non-numeric text. For example, 9500 shows
        // the fill warning, while 10000 or more shows nothing and leaves the warning as it was.
        sumAssured = int.Parse(sumAssure.text);
       
        if(sumAssured < 10000)
        {
            fill.SetActive(true);
         
        }
        else
        {
            return;
            
        }
    }
    
}
