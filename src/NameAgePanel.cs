/*
 * Controls the name-and-age form. It resets the gender, profession, category and plan dropdowns
 * whenever the panel is enabled, and it switches the plan dropdown between a single endowment
 * option and the full list of six. It records the chosen profession under the Job key together
 * with two factors. Five help popups each have show, dismiss and explain handlers. Escape and
 * BackButton return to the main panel, but not while a help popup, the navigation panel or a plan
 * panel is open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NameAgePanel : MonoBehaviour {
   
    public GameObject nameAgePanel;
    public GameObject navigationPanel;
    public GameObject dobHelp;
    public GameObject jobHelp;
    public GameObject catHelp;
    public GameObject planHelp;
    public GameObject typeHelp;
    public GameObject endo;
    public GameObject shad;
    public GameObject sada;
    public GameObject childEdu;
    public GameObject childPrt;
    public GameObject jevn;
    public GameObject main;


    /// <summary>
    /// Fetched in Start from this GameObject and used by GenederDropdown to play the category
    /// clips.
    /// </summary>
    Animation anim;


    public TMP_Dropdown plan_drop;
    public TMP_Dropdown prof_drop;
    public TMP_Dropdown gender_drop;
    public TMP_Dropdown cat_drop;

    /// <summary>
    /// Static flags, readable without a reference to this panel: CatDropdown sets cat_BC and
    /// TypeDropdown sets ND, each true when the plan list is cut to one option.
    /// </summary>
    public static bool cat_BC;
    public static bool ND;

    /// <summary>
    /// plan is the one-option list. plans keeps the six names in the same order that
    /// MenuManager.Selectedplan switches on, index 0 to 5.
    /// </summary>
    List<string> plan = new List<string>
       {
          "Endowment Plan"
       };
    List<string> plans = new List<string>
       {
          "Endowment Plan","Shadabad Plan","Sadabahar Plan","Child Education Plan","Child Protection Plan","Jeevansathi Plan"
       };


    /// <summary>
    /// Set by ProfessionDrop for the chosen job and written to the log there.
    /// </summary>
    float aibFactor, adbFactor;


    // Use this for initialization
    void OnEnable () {
        // Setting the values may not raise the change handlers, so CatDropdown and ProfessionDrop
        // are called directly to restore the full plan list and the office job on every enable.
        plan_drop.value = 0;
        gender_drop.value = 0;
        prof_drop.value = 0;
        cat_drop.value = 0;
        CatDropdown(0);
        ProfessionDrop(0);
        AdInitailizer.instance.ShowBanner();


    }

    private void Start()
    {
        anim = GetComponent<Animation>();
    }

    

    // Update is called once per frame
    void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is ignored while any help popup or the navigation panel is open.
            if (jobHelp.activeInHierarchy || typeHelp.activeInHierarchy || dobHelp.activeInHierarchy || catHelp.activeInHierarchy || planHelp.activeInHierarchy || navigationPanel.activeInHierarchy)
            { return; }

            BackButton();
        }
    }

    //*******************************************************
    #region Buttons Events 
    public void BackButton()
    {
        // Does nothing while any plan panel is active; otherwise it shows main and hides this
        // form.
        if (endo.activeInHierarchy || shad.activeInHierarchy || sada.activeInHierarchy || childEdu.activeInHierarchy || childPrt.activeInHierarchy || jevn.activeInHierarchy)
        { return; }

        main.SetActive(true);
        nameAgePanel.SetActive(false);
        print("Back Button Work");
    }

    void Deactive()
    {
        gameObject.SetActive(false);
    }

    public void NavigationButton()
    {
        navigationPanel.SetActive(true);
    }

    /// <summary>
    /// Each of the five help popups follows this pattern: the Button handler shows it, the Gotit
    /// handler hides it, and the Explain handler opens the help page in the browser.
    /// </summary>
    public void DOBHelpButton()
    {
        dobHelp.SetActive(true);
    }
    public void DOBHelp_Gotit()
    {
        dobHelp.SetActive(false);
    }
    public void DOBHelp_Explain()
    {
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    public void JobHelpButton()
    {
        jobHelp.SetActive(true);
    }
    public void JobHelp_Gotit()
    {
        jobHelp.SetActive(false);
    }
    public void JobHelp_Explain()
    {
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    public void TypeHelpButton()
    {
        typeHelp.SetActive(true);
    }
    public void TypeHelp_Gotit()
    {
        typeHelp.SetActive(false);
    }
    public void TypeHelp_Explain()
    {
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    public void CatHelpButton()
    {
        catHelp.SetActive(true);
    }
    public void CatHelp_Gotit()
    {
        catHelp.SetActive(false);
    }
    public void CatHelp_Explain()
    {
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    public void PlanHelpButton()
    {
        planHelp.SetActive(true);
    }
    public void PlanHelp_Gotit()
    {
        planHelp.SetActive(false);
    }
    public void PlanHelp_Explain()
    {
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    /// <summary>
    /// Index 1 plays the Catagory clip and index 0 plays CatagoryBack; other indices play nothing.
    /// anim is set only in Start.
    /// </summary>
    public void GenederDropdown(int value)
    {
        if (value == 1)
        { anim.Play("Catagory"); }
        else if (value == 0)
        { anim.Play("CatagoryBack"); }
    }

    /// <summary>
    /// Categories 1 and 2 cut the plan dropdown to the endowment option alone, so index 0 still
    /// means Endowment for MenuManager. Every other category restores all six plans.
    /// </summary>
    public void CatDropdown(int value)
    {
        switch (value)
        {
            case 1:
                {
                    plan_drop.ClearOptions();
                    plan_drop.AddOptions(plan);
                    cat_BC = true;
                    break;
                }
            case 2:
                {
                    plan_drop.ClearOptions();
                    plan_drop.AddOptions(plan);
                    cat_BC = true;
                    break;
                }
            default:
                {
                    plan_drop.ClearOptions();
                    plan_drop.AddOptions(plans);
                    cat_BC = false;
                    break;
                }
        }
    }

    /// <summary>
    /// Maps the profession index to a Job string and two factors: office and business get 4 and
    /// 1.25, shopkeeper 5 and 1.5, salesman 6 and 2.5, farmer 5 and 2, and risky 8 and 4.5.
    /// </summary>
    public void ProfessionDrop(int value)
    {
        switch (value)
        {

            // The default case comes first but is still taken only for unmatched values; it
            // matches case 0.
            default: { PlayerPrefs.SetString("Job", "Office"); aibFactor = 4; adbFactor = 1.25f; break; }

            case 0:
                {
                    PlayerPrefs.SetString("Job", "Office");
                    aibFactor = 4; adbFactor = 1.25f;
                    break;
                }
            case 1:
                {
                    PlayerPrefs.SetString("Job", "Business");
                    aibFactor = 4; adbFactor = 1.25f;
                    break;
                }
            case 2:
                {
                    PlayerPrefs.SetString("Job", "Shopkeeper");
                    aibFactor = 5; adbFactor = 1.5f;
                    break;
                }
            case 3:
                {
                    PlayerPrefs.SetString("Job", "Salesman");
                    aibFactor = 6; adbFactor = 2.5f;
                    break;
                }
            case 4:
                {
                    PlayerPrefs.SetString("Job", "Farmer");
                    aibFactor = 5; adbFactor = 2;
                    break;
                }
            case 5:
                {
                    PlayerPrefs.SetString("Job", "Risky");
                    aibFactor = 8; adbFactor = 4.5f;
                    break;
                }
            case 6:
                {
                    // Soldier sets only the Job string; both factors keep whatever the previous
                    // call left.
                    PlayerPrefs.SetString("Job", "Soldier");
                    break;
                }
        }
            
        print("the job is.."+ PlayerPrefs.GetString("Job") + "AIB  "+ aibFactor.ToString()+ "ADB  "+ adbFactor.ToString());
    }

    /// <summary>
    /// Rewrites the same plan dropdown as CatDropdown, so whichever of the two ran last decides the
    /// list. Value 1 restricts it and sets ND.
    /// </summary>
    public void TypeDropdown(int value)
    {
        if (value == 1)
        { plan_drop.ClearOptions(); plan_drop.AddOptions(plan); ND = true; }
        else
        { plan_drop.ClearOptions(); plan_drop.AddOptions(plans); ND = false; }
    }

    #endregion
    //*******************************************************
}
