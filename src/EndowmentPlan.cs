/*
 * Collects the sum assured, term and payment mode for an endowment plan and computes the yearly
 * installment and the maturity total. OnEnable limits the term dropdown by the age from
 * MenuManager, and limits the payment modes by the ND flag. Calculate validates the input, looks
 * up a per-age factor in the inspector tables, adds rider amounts from SupplementaryPlans and
 * opens the result object. PayementMode then rescales the installment that is shown. EndowmentOut
 * reads the public fields filled here.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;




public class EndowmentPlan : MonoBehaviour
{
    
    public MenuManager menuManager;
    public SupplementaryPlans supplementry;
    public GameObject endowmentOut;
    public GameObject supplementaryPlan;
    public GameObject error, fill, ndAmount, navigation, min, enterSA;
    public TMP_InputField sumAssure;
    public TMP_Dropdown years;
    public TMP_Dropdown p_mod;
    public TextMeshProUGUI name, age_t, installmentOut, totalOut;
    /// <summary>
    /// Each table holds one factor per age, starting at age 20: the index is age - 20, so age 35
    /// reads element 15. Calculate needs the age to fall inside each array's length.
    /// </summary>
    public float[] TenYear;
    public float[] FifteenYear;
    public float[] TewentyYear;
    public float[] TewentyFiveYear;
   [HideInInspector]
    public int age, sumAssured, duration,terms;
    [HideInInspector]
    public float factor, points, installment, total;
    [HideInInspector]
    public string pmode, contract;

    /// <summary>
    /// Each duration list extends the one before it, so dropdown index 0 to 3 always means 10, 15,
    /// 20 or 25 years in every age band. Calculate relies on this.
    /// </summary>
    private List<string> durations1 = new List<string>()
    {
        "10 Years"
    };
    private List<string> durations2 = new List<string>()
    {
        "10 Years", "15 Years",
    };
    private List<string> durations3 = new List<string>()
    {
        "10 Years", "15 Years", "20 Years",
    };
    private List<string> durations4 = new List<string>()
    {
        "10 Years", "15 Years", "20 Years", "25 Years",
    };

    private List<string> mod = new List<string>()
    {
         "Annual"
    };
    private List<string> mod1 = new List<string>()
    {
         "Annual", "Six Month", "Quaterly", "Monthly",
    };


    private void OnEnable()
    {
        sumAssure.text = string.Empty;
        name.text = menuManager.nameAge;
        age_t.text = menuManager.ageF.ToString("f0") + " Years Old";
        // The supplementary plans object is hidden only when the stored "Job" preference equals
        // "WomenB".
        if(PlayerPrefs.GetString("Job") == "WomenB")
        {
            supplementaryPlan.SetActive(false);
        }
        else
        {
            supplementaryPlan.SetActive(true);
        }

        // Older applicants get fewer terms: all four up to age 45, up to 20 years for 46 to 49, up
        // to 15 for 50 to 54, and only 10 for 55 to 65. Above 65 the options are left as they
        // were.
        if (menuManager.age <= 45)
        {
            years.ClearOptions();
            years.AddOptions(durations4);
        }
        else if(menuManager.age > 45 && menuManager.age <= 49)
        {
            years.ClearOptions();
            years.AddOptions(durations3);
        }
        else if(menuManager.age > 49 && menuManager.age <= 54)
        {
            years.ClearOptions();
            years.AddOptions(durations2);
        }
        else if(menuManager.age > 54 && menuManager.age <= 65)
        {
            years.ClearOptions();
            years.AddOptions(durations1);
        }

        // Under the ND scheme only the Annual payment mode is offered.
        if (NameAgePanel.ND)
        {
            p_mod.ClearOptions();
            p_mod.AddOptions(mod);
        }
        else
        {
            p_mod.ClearOptions();
            p_mod.AddOptions(mod1);
        }

        Terms(0);
        endowmentOut.SetActive(false);
        AdInitailizer.instance.ShowBanner();
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape goes back only when no result, navigation or message object is open.
            if (endowmentOut.activeInHierarchy||navigation.activeInHierarchy|| ndAmount.activeInHierarchy|| fill.activeInHierarchy|| min.activeInHierarchy || enterSA.activeInHierarchy)
            {
                return;
            }
            BackButton();
        }
    }
    /// <summary>
    /// Scales the annual installment from the last Calculate by the dropdown index. For an
    /// installment of 4100 it shows 2132 for Six Month, 1107 for Quaterly and 369 for Monthly. Any
    /// other index changes nothing.
    /// </summary>
    public void PayementMode(int value)
    {
        if(value == 0)
        {
            installmentOut.text = "Rs. " + installment.ToString() + "/-";
            pmode = "Annual";
        }
        else if(value == 1)
        {
            installmentOut.text = "Rs. " + (0.52f * installment).ToString() + "/-";
            pmode = "Six Month";
        }
        else if(value == 2)
        {
            installmentOut.text = "Rs. " + (0.27f * installment).ToString() + "/-";
            pmode = "Quaterly";
        }
        else if(value == 3)
        {
            installmentOut.text = "Rs. " + (0.09f * installment).ToString() + "/-";
            pmode = "Monthly";
        }
    }

    public void Terms(int term)
    {
        switch(term)
        {
            case 0:
                terms = 10;
                break;
            case 1:
                terms = 15;
                break;
            case 2:
                terms = 20;
                break;
            case 3:
                terms = 25;
                break;
            default:
                terms = 10;
                break;
        }
    }

    public void Calculate()
    {
        // Empty input only shows the fill prompt. Text that is not a whole number makes int.Parse
        // throw, which ends the method there.
        if (sumAssure.text == string.Empty)
        {
            fill.SetActive(true);
        }
        else
        {
            age = menuManager.age;
            sumAssured = int.Parse(sumAssure.text);
            // Below 10000 the minimum message shows and nothing is recomputed, so the fields keep
            // the values of any earlier run.
            if (sumAssured < 10000)
            {
                min.SetActive(true);
                return;
            }
            if (years.value == 0)
            {
                duration = 10;
                factor = TenYear[age - 20];
            }
            else if(years.value == 1)
            {
                duration = 15;
                factor = FifteenYear[age - 20];
            }
            else if(years.value == 2)
            {
                duration = 20;
                factor = TewentyYear[age - 20];
            }
            else if(years.value == 3)
            {
                duration = 25;
                factor = TewentyFiveYear[age - 20];
            }


            // Integer division: points counts whole thousands, so 25500 gives 25.
            points = sumAssured / 1000;
           
            // Sums of 300000 or more take 0.5 off the per-point factor.
            if (sumAssured >= 300000)
            {
                factor = factor - 0.5f;
            }

            // AddND runs before the installment is built so that amountND is included. Under ND,
            // sums above 5000000 show the ND amount message and stop here.
            if (NameAgePanel.ND)
            {
                supplementry.AddND();
                if (sumAssured > 5000000)
                {
                    ndAmount.SetActive(true);
                    return;
                }
            }
            
            // contract joins the rider strings in the order AIB, ADB, FIB, TIR.
            contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;
            // Installment is points times factor, plus a flat 100, plus the rider amounts. With
            // factor 40, 100 points and no riders: 100 * 40 + 100 = 4100.
            installment = points * factor + 100f+ supplementry.amountAIB+supplementry.amountTIR+ supplementry.amountFIB+supplementry.amountADB+supplementry.amountND;

            // The maturity total is a fixed multiple of the sum assured for each term. For
            // example, 100000 over 20 years gives 500000.
            if(duration == 10)
            {
                total = sumAssured * 2.25f;
            }
            else if(duration == 15)
            {
                total = sumAssured * 3.25f;
            }
            else if(duration == 20)
            {
                total = sumAssured * 5f;
            }
            else if(duration == 25)
            {
                total = sumAssured * 6f;
            }
            endowmentOut.SetActive(true);
            // Resets the payment dropdown to Annual so it matches the annual installment written
            // just below.
            p_mod.value = 0;
            installmentOut.text = "Rs. " + installment.ToString("f1")+"/_";
            totalOut.text = "Rs. " + total.ToString("f1")+ "/_";
            print("Duration  "+duration+"  and  factor  "+ factor);
        }
    }

    public void BackButton()
    {
        Deactive();
    }

    public void SupplementaryPlansButton()
    {
        supplementaryPlan.SetActive(true);
    }

    private void Deactive()
    {
        this.gameObject.SetActive(false);
    }
}
