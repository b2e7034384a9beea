/*
 * Quotes a child protection policy from a sum assured, a child age and a term, with its own rate
 * arrays, term lists and age ceiling of 65. ChildAge fills the term dropdown for the child's age,
 * and Years records the chosen label. Calculate turns that label into a duration and a rate read
 * at the policyholder's age minus 20. It then adds rider amounts from SupplementaryPlans and opens
 * the result popup. ChildProtectionOut reads the public quote fields and the two output texts when
 * it builds its detail sheet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChildProtectionPlan : MonoBehaviour
{
    public MenuManager menuManager;
    public SupplementaryPlans supplementry;

    public GameObject childProtectionOut;
    public GameObject supplementaryPlan;
    public GameObject error;
    public GameObject fill;
    public GameObject navigation;
    public GameObject min;
    public GameObject childError;

    public TMP_InputField sumAssure, ichildAge;
    public TMP_Dropdown years, mode;
    public TextMeshProUGUI name,age_t,installmentOut, totalOut;

    /// <summary>
    /// Rate tables indexed by (age − 20), one for each term from 10 to 24 years. This class never
    /// assigns them, so they must cover every age that reaches Calculate.
    /// </summary>
    [HideInInspector] public float[] TenYear, ElevenYear, TewelveYear, ThirteenYear, FourteenYear, FifteenYear, SixteenYear, SeventeenYear, EighteenYear, NineteenYear, TewentyYear
        ,TewentyOneYear,TewentytwoYear,TewentythreeYear,TewentyfourYear;
    [HideInInspector] public int terms;
    /// <summary>
    /// Term choices per child age: a one-year-old gets six terms, ages 2–8 get two each and ages
    /// 9–15 one each. Index 0 is the placeholder that Calculate rejects.
    /// </summary>
    List<string> oneYear = new List<string>() { "Select Term","18 Years","19 Years", "20 Years","22 Years","23 Years","24 Years" };
    List<string> twoYears = new List<string>() { "Select Term", "16 Years","23 Years" };
    List<string> threeYears = new List<string>() { "Select Term", "15 Years","22 Years" };
    List<string> fourYears = new List<string>() { "Select Term", "14 Years","21 Years" };
    List<string> fiveYears = new List<string>() { "Select Term", "13 Years","20 Years" };
    List<string> sixYears = new List<string>() { "Select Term", "12 Years","19 Years" };
    List<string> sevenYears = new List<string>() { "Select Term", "11 Years","18 Years" };
    List<string> eightYears = new List<string>() { "Select Term", "10 Years","17 Years" };
    List<string> nineYears = new List<string>() { "Select Term", "16 Years" };
    List<string> tenYears = new List<string>() { "Select Term", "15 Years" };
    List<string> elevenYears = new List<string>() { "Select Term", "14 Years" };
    List<string> tewelveYears = new List<string>() { "Select Term", "13 Years" };
    List<string> thirteenYears = new List<string>() { "Select Term", "12 Years" };
    List<string> fourteenYears = new List<string>() { "Select Term", "11 Years" };
    List<string> fifteenYears = new List<string>() { "Select Term","10 Years" };

    /// <summary>
    /// sumAssured and duration are displayed by ChildProtectionOut; age is copied from menuManager
    /// in Calculate.
    /// </summary>
    [HideInInspector] public int age,sumAssured,duration,childAge,yearIndex;
    [HideInInspector] public float factor, points, installment, total;
    

    /// <summary>
    /// pmode holds the frequency label from PayementMode, and contract holds the rider codes joined
    /// in Calculate.
    /// </summary>
    [HideInInspector] public string pmode, contract;
    private string year;

    /// <summary>
    /// Each opening clears both inputs, while the term dropdown, year and previous quote fields
    /// carry over.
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
   /// Escape hides the form only when none of the result, navigation, fill, min or error popups is
   /// active, so a popup on top is dismissed first.
   /// </summary>
   void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (childProtectionOut.activeInHierarchy || navigation.activeInHierarchy || fill.activeInHierarchy || min.activeInHierarchy || error.activeInHierarchy)
                return;
            BackButton();
        }
    }

    /// <summary>
    /// Index 0–3 gives 10, 15, 20 or 25 years, and any other index falls back to 10.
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
    /// Rebuilds the term options for the child's age; age 1 offers 18–24 years except 21, and age 5
    /// offers 13 or 20. Ages outside 1–15 open childError and keep the old options.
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
    /// Rescales the annual installment by frequency: six-monthly is 52%, quarterly 27% and monthly
    /// 9%, so 3000 a year shows about 1560, 810 or 270. Other values change nothing.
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
    /// Stores the selected label; Calculate compares this text, not the index, so this must run
    /// after each selection.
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
        // Empty fields or the placeholder term open fill before any parsing.
        if(sumAssure.text == string.Empty || ichildAge.text == string.Empty || years.value == 0)
        {
            fill.SetActive(true);
            return;
        }

        age = menuManager.age;
        sumAssured = int.Parse(sumAssure.text);
        childAge = int.Parse(ichildAge.text);

        // Sums under 10000 open min, but age, sumAssured and childAge have already been updated.
        if (sumAssured < 10000)
        {
            min.SetActive(true);
            return;
        }

        // Each label sets duration and reads the matching array at age − 20, so a 25-year-old
        // picking 16 Years reads SixteenYear[5]. An unmatched label keeps the prior duration and
        // factor.
        if (year == "10 Years")
        {
            duration = 10;
            factor = TenYear[age - 20];
        }
        else if (year == "11 Years")
        {
            duration = 11;
            factor = ElevenYear[age - 20];
        }
        else if (year == "12 Years")
        {
            duration = 12;
            factor = TewelveYear[age - 20];
        }
        else if (year == "13 Years")
        {
            duration = 13;
            factor = ThirteenYear[age - 20];
        }
        else if (year == "14 Years")
        {
            duration = 14;
            factor = FourteenYear[age - 20];
        }
        else if (year == "15 Years")
        {
            duration = 15;
            factor = FifteenYear[age - 20];
        }
        else if (year == "16 Years")
        {
            duration = 16;
            factor = SixteenYear[age - 20];
        }
        else if (year == "17 Years")
        {
            duration = 17;
            factor = SeventeenYear[age - 20];
        }
        else if (year == "18 Years")
        {
            duration = 18;
            factor = EighteenYear[age - 20];
        }
        else if (year == "19 Years")
        {
            duration = 19;
            factor = NineteenYear[age - 20];
        }
        else if (year == "20 Years")
        {
            duration = 20;
            factor = TewentyYear[age - 20];
        }
        else if (year == "21 Years")
        {
            duration = 21;
            factor = TewentyOneYear[age - 20];
        }
        else if (year == "22 Years")
        {
            duration = 22;
            factor = TewentytwoYear[age - 20];
        }
        else if (year == "23 Years")
        {
            duration = 23;
            factor = TewentythreeYear[age - 20];
        }
        else if (year == "24 Years")
        {
            duration = 24;
            factor = TewentyfourYear[age - 20];
        }

        // Integer division: 25999 gives 25 points.
        points = sumAssured / 1000;

        #region ND Scheme
        // From 300000 up, the rate drops by 0.5 per point; at 300 points that removes 150 from the
        // installment.
        if (sumAssured >= 300000)
            factor = factor - 0.5f;
        #endregion

        contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;

        // For example, 200000 at factor 45 gives 200 × 45 + 100 = 9100, plus the four rider
        // amounts.
        installment = (points * factor) +100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;

        // Maturity bands: 10–14 years gives 2.25×, 15–19 gives 3.25×, 20–24 gives 5× and 25 or
        // more gives 6×. So 200000 over 16 years gives 650000.
        if (duration >= 10 && duration < 15)        
            total = sumAssured * 2.25f;        
        else if (duration >= 15 && duration < 20)        
            total = sumAssured * 3.25f;        
        else if (duration >= 20 && duration < 25)        
            total = sumAssured * 5.0f;        
        else if (duration >= 25)        
            total = sumAssured * 6.0f;
        

        // The ceiling here is 65, so a 45-year-old choosing 21 years is refused. installment,
        // total and contract are already overwritten when error opens.
        if (age + duration > 65)
        {
            error.SetActive(true);
            return;
        }
            

        childProtectionOut.SetActive(true);
        // Resets the frequency dropdown to annual so that it agrees with the annual figure written
        // next.
        mode.value = 0;
        installmentOut.text = "Rs. " + installment.ToString("f1") + "/-";
        totalOut.text = "Rs. " + total.ToString("f1") + "/-";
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

    public void SupplementaryPlansButton()
    {
        supplementaryPlan.SetActive(true);
    }
}
