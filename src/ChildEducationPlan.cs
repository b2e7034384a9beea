/*
 * Takes a sum assured, a child age and a term, prices a child education quote from per-age rate
 * tables, and opens the result popup. ChildAge refills the term dropdown for the child's age, and
 * Years stores the chosen label. Calculate turns that label into a duration and a rate array read
 * at the policyholder's age minus 20. It then adds rider amounts and codes from
 * SupplementaryPlans. PayementMode rescales the finished annual installment for other payment
 * frequencies, and the public quote fields hold the last result between calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChildEducationPlan : MonoBehaviour
{
    public MenuManager menuManager;
    public SupplementaryPlans supplementry;

    public GameObject childEducationOut;
    public GameObject error;
    public GameObject fill;
    public GameObject navigation;
    public GameObject min;
    public GameObject childError;

    public TMP_InputField sumAssure, ichildAge;
    public TMP_Dropdown years, mode;
    public TextMeshProUGUI installmentOut, totalOut;

    /// <summary>
    /// Rate tables indexed by (policyholder age − 20). Calculate reads only the arrays ending in F,
    /// one for each term from 10 to 24 years. This class never assigns them, so they need values
    /// before Calculate runs.
    /// </summary>
    [HideInInspector] public float[] TenYear, FifteenYear, TewentyYear, TenYearF, ElevenYearF, TewelveYearF,ThirteenYearF
        ,FourteenYearF,FifteenYearF,SixteenYearF,SeventeenYearF,EighteenYearF,NineteenYearF,TewentyYearF,TewentyOneYearF,TewentytwoYearF,TewentythreeYearF,TewentyfourYearF;
    [HideInInspector] public int terms;
    /// <summary>
    /// Term choices offered per child age; the list picked in ChildAge depends on the child's age
    /// in years, and entry 0 is a placeholder that Calculate refuses.
    /// </summary>
    List<string> oneYear = new List<string>() { "Select Term", "20 Years","24 Years" };
    List<string> twoYears = new List<string>() { "Select Term", "19 Years","23 Years" };
    List<string> threeYears = new List<string>() { "Select Term", "15 Years", "18 Years", "22 Years" };
    List<string> fourYears = new List<string>() { "Select Term", "14 Years", "17 Years", "21 Years" };
    List<string> fiveYears = new List<string>() { "Select Term", "13 Years", "16 Years", "20 Years" };
    List<string> sixYears = new List<string>() { "Select Term", "12 Years", "15 Years", "19 Years" };
    List<string> sevenYears = new List<string>() { "Select Term", "11 Years", "14 Years", "18 Years" };
    List<string> eightYears = new List<string>() { "Select Term", "10 Years", "13 Years", "17 Years" };
    List<string> nineYears = new List<string>() { "Select Term", "12 Years", "16 Years" };
    List<string> tenYears = new List<string>() { "Select Term", "11 Years", "15 Years" };
    List<string> elevenYears = new List<string>() { "Select Term", "10 Years", "14 Years" };
    List<string> tewelveYears = new List<string>() { "Select Term", "13 Years" };
    List<string> thirteenYears = new List<string>() { "Select Term", "12 Years" };
    List<string> fourteenYears = new List<string>() { "Select Term", "11 Years" };
    List<string> fifteenYears = new List<string>() { "Select Term", "10 Years" };

    /// <summary>
    /// age is copied from menuManager inside Calculate, and duration is the term in years taken
    /// from the selected label.
    /// </summary>
    [HideInInspector] public int age, sumAssured, duration, childAge, yearIndex;
    /// <summary>
    /// points is thousands of sum assured and factor is the rate per point after any large-sum
    /// reduction; installment is the annual premium and total the maturity amount.
    /// </summary>
    [HideInInspector] public float factor, points, installment, total;
    

    [HideInInspector] public string pmode, contract;
    public TextMeshProUGUI name, age_t;
    /// <summary>
    /// Label of the selected term, written by Years and matched by Calculate; OnEnable does not
    /// clear it.
    /// </summary>
    private string year;

    
    /// <summary>
    /// Each opening clears both inputs and refreshes the header from menuManager, but the term
    /// dropdown keeps the options from the last ChildAge call.
    /// </summary>
    private void OnEnable()
    {
        sumAssure.text = string.Empty;
        ichildAge.text = string.Empty;

        name.text = menuManager.nameAge;
        age_t.text = menuManager.ageF.ToString("f0") + " Years Old";

        Terms(0);

        AdInitailizer.instance.ShowBanner();
    }
    /// <summary>
    /// Escape closes this form only when no result, navigation, fill, minimum or error popup is open, so
    /// the back key dismisses the top popup first.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (childEducationOut.activeInHierarchy || navigation.activeInHierarchy || fill.activeInHierarchy || min.activeInHierarchy || error.activeInHierarchy)
                return;
            BackButton();
        }
    }

    /// <summary>
    /// Maps a dropdown index to years: 0→10, 1→15, 2→20, 3→25, and any other index also gives 10.
    /// </summary>
    public void Terms(int term)
    {
        switch (term)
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

    /// <summary>
    /// Refills the term dropdown for the entered child age; for example, age 3 offers 15, 18 or 22
    /// years, always after the Select Term placeholder. Ages outside 1–15, including 0, open
    /// childError and leave the old options in place.
    /// </summary>
    public void ChildAge()
    {
        childAge = int.Parse(ichildAge.text);        
        switch (childAge)
        {
            case 1:
                years.ClearOptions();
                years.AddOptions(oneYear);
                break;
            case 2:
                years.ClearOptions();
                years.AddOptions(twoYears);
                break;
            case 3:
                years.ClearOptions();
                years.AddOptions(threeYears);
                break;
            case 4:
                years.ClearOptions();
                years.AddOptions(fourYears);
                break;
            case 5:
                years.ClearOptions();
                years.AddOptions(fiveYears);
                break;
            case 6:
                years.ClearOptions();
                years.AddOptions(sixYears);
                break;
            case 7:
                years.ClearOptions();
                years.AddOptions(sevenYears);
                break;
            case 8:
                years.ClearOptions();
                years.AddOptions(eightYears);
                break;
            case 9:
                years.ClearOptions();
                years.AddOptions(nineYears);
                break;
            case 10:
                years.ClearOptions();
                years.AddOptions(tenYears);
                break;
            case 11:
                years.ClearOptions();
                years.AddOptions(elevenYears);
                break;
            case 12:
                years.ClearOptions();
                years.AddOptions(tewelveYears);
                break;
            case 13:
                years.ClearOptions();
                years.AddOptions(thirteenYears);
                break;
            case 14:
                years.ClearOptions();
                years.AddOptions(fourteenYears);
                break;
            case 15:
                years.ClearOptions();
                years.AddOptions(fifteenYears);
                break;
            default:
                childError.SetActive(true);
                break;
        }

    }


    /// <summary>
    /// Displays the installment as a fixed share of the annual figure: 1 is 52%, 2 is 27% and 3 is
    /// 9%. With 2100 a year, that gives about 1092, 567 or 189. Values outside 0–3 change neither
    /// the text nor pmode.
    /// </summary>
    public void PayementMode(int value)
    {
        if (value == 0)
        {
            installmentOut.text = "Rs. " + installment.ToString() + "/-";
            pmode = "Annual";
        }
            
        else if (value == 1)
        {
            installmentOut.text = "Rs. " + (0.52f * installment).ToString() + "/-";
            pmode = "Six Month";
        }

        else if (value == 2)
        {
            installmentOut.text = "Rs. " + (0.27f * installment).ToString() + "/-";
            pmode = "Quaterly";
        }

        else if (value == 3)
        {
            installmentOut.text = "Rs. " + (0.09f * installment).ToString() + "/-";
            pmode = "Monthly";
        }

    }

    /// <summary>
    /// Calculate matches this text rather than the index, so this must run after every new
    /// selection for the quote to use it.
    /// </summary>
    public void Years()
    {
        yearIndex = years.value;
        List<TMP_Dropdown.OptionData> menuOptions = years.options;
        year = menuOptions[yearIndex].text;

        print(year); 
    }


    public void Calculate()
    {
        // Empty inputs, or index 0 (the Select Term placeholder), open fill before anything is
        // parsed.
        if (sumAssure.text == string.Empty || ichildAge.text == string.Empty || years.value == 0)
        {
            fill.SetActive(true);
            return;
        }

        age = menuManager.age;
        sumAssured = int.Parse(sumAssure.text);
        childAge = int.Parse(ichildAge.text);

        // By this point age, sumAssured and childAge are already updated, but the other quote
        // fields are not.
        if (sumAssured < 10000)
        {
            min.SetActive(true);
            return;
        }

        // The label picks both duration and rate array, and the rate is read at age − 20, so a
        // 30-year-old reads entry 10. A label matching no branch keeps the previous duration and
        // factor.
        if (year == "10 Years")
        {
            duration = 10;
            factor = TenYearF[age - 20];
        }
        else if (year == "11 Years")
        {
            duration = 11;
            factor = ElevenYearF[age - 20];
        }
        else if (year == "12 Years")
        {
            duration = 12;
            factor = TewelveYearF[age - 20];
        }
        else if (year == "13 Years")
        {
            duration = 13;
            factor = ThirteenYearF[age - 20];
        }
        else if (year == "14 Years")
        {
            duration = 14;
            factor = FourteenYearF[age - 20];
        }
        else if (year == "15 Years")
        {
            duration = 15;
            factor = FifteenYearF[age - 20];
        }
        else if (year == "16 Years")
        {
            duration = 16;
            factor = SixteenYearF[age - 20];
        }
        else if (year == "17 Years")
        {
            duration = 17;
            factor = SeventeenYearF[age - 20];
        }
        else if (year == "18 Years")
        {
            duration = 18;
            factor = EighteenYearF[age - 20];
        }
        else if (year == "19 Years")
        {
            duration = 19;
            factor = NineteenYearF[age - 20];
        }
        else if (year == "20 Years")
        {
            duration = 20;
            factor = TewentyYearF[age - 20];
        }
        else if (year == "21 Years")
        {
            duration = 21;
            factor = TewentyOneYearF[age - 20];
        }
        else if (year == "22 Years")
        {
            duration = 22;
            factor = TewentytwoYearF[age - 20];
        }
        else if (year == "23 Years")
        {
            duration = 23;
            factor = TewentythreeYearF[age - 20];
        }
        else if (year == "24 Years")
        {
            duration = 24;
            factor = TewentyfourYearF[age - 20];
        }

        // Integer division drops the remainder: 12500 gives 12 points, not 12.5.
        points = sumAssured / 1000;

        #region ND Scheme
        if (sumAssured >= 300000)
            factor = factor - 0.5f;
        #endregion

        

        contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;

        // Annual installment = points × factor + 100 + four rider amounts; 50000 at factor 40
        // gives 50 × 40 + 100 = 2100 before riders.
        installment = (points * factor) + 100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;

        // Maturity multiplies the sum by term band: 10–14 years gives 2.25×, 15–19 gives 3.25×,
        // 20–24 gives 5× and 25 or more gives 6×. So 100000 over 18 years gives 325000.
        if (duration >= 10 && duration < 15)
            total = sumAssured * 2.25f;
        else if (duration >= 15 && duration < 20)
            total = sumAssured * 3.25f;
        else if (duration >= 20 && duration < 25)
            total = sumAssured * 5.0f;
        else if (duration >= 25)
            total = sumAssured * 6.0f;

        // Refuses when age plus term exceeds 70, for example 50 + 24 = 74. installment, total and
        // contract already hold the new figures when error opens.
        if (age + duration > 70)
        {
            error.SetActive(true);
            return;
        }

        childEducationOut.SetActive(true);
        // Resets the frequency dropdown to annual so that it matches the annual figure written
        // below.
        mode.value = 0;
        installmentOut.text = "Rs." + installment.ToString("f1") + "/_";
        totalOut.text = "Rs." + total.ToString("f1") + "/_";

        print("Duration  " + duration + "  and  factor  " + factor);
    }

    public void BackButton()
    {
        Deactive();
    }

    void Deactive()
    {
        gameObject.SetActive(false);
    }
}
