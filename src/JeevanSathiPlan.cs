/*
 * Computes a joint premium quote for a panel. On Calculate, it derives an age from the
 * date-of-birth dropdowns and combines it with the age taken from MenuManager into a table age. It
 * then looks up a rate factor for the chosen term and turns the sum assured and rider amounts from
 * SupplementaryPlans into an installment and a maturity total. AgeCalculator, FemaleAgeDeduction
 * and AgeDifference run in that order and pass results through shared fields (S_age, older,
 * ageDiff, t_Age), so the rate tables are indexed only after they finish. PayementMode rescales
 * the stored installment for other payment frequencies, and the fill, min and error popups report
 * invalid input instead of the result.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using TMPro;

public class JeevanSathiPlan : MonoBehaviour
{
    public MenuManager menuManager;
    public SupplementaryPlans supplementry;
    public GameObject jeevanSathiOut;
    public GameObject error;
    public GameObject fill;
    public GameObject navigation;
    public GameObject min;

    public TMP_InputField sumAssure;
    public TMP_InputField dob_D;
    public TMP_InputField dob_M;
    public TMP_InputField dob_Y;

    public TMP_Dropdown years;
    public TMP_Dropdown mode;

    public TextMeshProUGUI installmentOut;
    public TextMeshProUGUI totalOut;

    /// <summary>
    /// Rate factors per term, indexed by table age minus 20, so index 0 stands for table age 20.
    /// </summary>
    [HideInInspector]public float[] TenYear;
    [HideInInspector]public float[] FifteenYear;
    [HideInInspector]public float[] TewentyYear;
    [HideInInspector]public float[] TewentyFiveYear;
    /// <summary>
    /// Copied from MenuManager on each enable and compared with S_age in AgeDifference.
    /// </summary>
    [HideInInspector]public int age ;

    [HideInInspector]public int day;
    [HideInInspector]public int month;
    [HideInInspector]public int year;
    [HideInInspector]public int dob_Day;
    [HideInInspector]public int dob_Month;
    [HideInInspector]public int dob_Year;
    [HideInInspector]public int age_Day;
    [HideInInspector]public int age_Month;
    [HideInInspector]public int age_Year;
    /// <summary>
    /// Age derived from the date-of-birth dropdowns, rounded up after six months, then possibly
    /// reduced by FemaleAgeDeduction.
    /// </summary>
    [HideInInspector]public int S_age;
    [HideInInspector]public int sumAssured;
    [HideInInspector]public int duration;
    [HideInInspector]public int older;
    [HideInInspector]public int ageDiff;
    /// <summary>
    /// Table age used to index the rate arrays and checked against the age-70 limit.
    /// </summary>
    [HideInInspector]public int t_Age;
    [HideInInspector]public float factor;
    [HideInInspector]public float points;
    [HideInInspector]public float installment ;
    [HideInInspector]public float total;

    [HideInInspector] public string pmode;
    [HideInInspector] public string contract;

    [HideInInspector] public int terms;

    public TextMeshProUGUI name;
    public TextMeshProUGUI age_t;

    public TMP_Dropdown yearr;
    public TMP_Dropdown months;
    public TMP_Dropdown days;

   
    private void Awake()
    {
        // AgeCalculator reads the date again before each calculation, so these values are
        // overwritten then.
        day = DateTime.Today.Date.Day;  // Initail date and month  In normal date & time.
        month = System.DateTime.Now.Month;
        year = System.DateTime.Now.Year;
    }

    private void OnEnable()
    {
        // Fields are cleared on each activation, so reopening the panel after BackButton starts
        // empty.
        sumAssure.text = string.Empty;
        dob_D.text = dob_M.text = dob_Y.text = string.Empty ;

        name.text = menuManager.nameAge;
        age_t.text = menuManager.ageF.ToString("f0") + " Years Old";

         // Refreshed here rather than in Awake so a changed age in MenuManager is picked up each
         // time the panel opens.
         age = menuManager.age;

        print("Age at start.." + age);
        AdInitailizer.instance.ShowBanner();

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is ignored while any popup or the result panel is showing, so only the bare
            // form closes on Escape.
            if( (jeevanSathiOut.activeInHierarchy || navigation.activeInHierarchy || fill.activeInHierarchy || min.activeInHierarchy || error.activeInHierarchy ))return;

            BackButton();
        }
    }

    /// <summary>
    /// Scales the annual installment from the last Calculate: an installment of 1000 shows 520 for
    /// six-monthly, 270 for quarterly and 90 for monthly. Indexes outside 0–3 change neither the
    /// text nor pmode.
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
    /// Maps dropdown index 0–3 to 10, 15, 20 or 25 years; any other index falls back to 10.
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

    public void Calculate()
    {
        // Index 0 in each date-of-birth dropdown is treated as nothing chosen, so the fill popup
        // shows and no calculation runs.
        if (yearr.value == 0 || months.value == 0 || days.value == 0)
        {
            fill.SetActive(true);
        }
        else
        {
            // Must run first: it sets t_Age, which the factor lookup below needs.
            AgeCalculator();
         
            sumAssured = int.Parse(sumAssure.text);

            // Amounts below 10000 show the min popup and stop before any result field changes.
            if (sumAssured < 10000)
            {
                min.SetActive(true);
            }
            else{
                // t_Age - 20 must fall inside the chosen array, so a table age below 20 or past
                // the array's end throws. If years.value is outside 0–3, duration and factor keep
                // their values from the previous run.
                if (years.value == 0)
                {
                    duration = 10;
                    factor = TenYear[t_Age - 20];
                }

                else if (years.value == 1)
                {
                   duration = 15;
                   factor = FifteenYear[t_Age - 20];
                }

                else if (years.value == 2)
                {
                    duration = 20;
                    factor = TewentyYear[t_Age - 20];
                }

                else if (years.value == 3)
                {
                    duration = 25;
                    factor = TewentyFiveYear[t_Age - 20];
                 }

                // Integer division drops the remainder before conversion to float: 250500 gives
                // 250 points.
                points = (sumAssured / 1000);

                // Sums of 300000 or more get a rate 0.5 lower per thousand.
                if (sumAssured >= 300000)    // rate conditions
                {
                    factor = factor - 0.5f;
                }
                contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;
                // Worked example: 250 points at factor 60 with no riders gives 250*60 + 100 =
                // 15100 per year.
                installment = (points * factor) + 100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;

                // The maturity total is a multiple of the sum assured chosen by term: 100000 over
                // 15 years gives 325000.
                if (duration == 10)
                {
                    total = sumAssured * 2.25f;
                }
                else if(duration == 15)
                {
                    total = sumAssured * 3.25f;
                }
                else if (duration == 20)
                {
                    total = sumAssured * 5;
                }
                else if (duration >= 25) 
                {
                    total = sumAssured * 6.0f;
                }

                // Installment and total are already stored when this check fails, but the result
                // panel stays hidden; for example, table age 50 with a 25-year term exceeds 70.
                if (t_Age + duration > 70)
                {
                    error.SetActive(true);
                    return;
                }

                jeevanSathiOut.SetActive(true);
                // Resets the payment-mode dropdown to annual so it matches the annual installment
                // shown next.
                mode.value = 0;
                installmentOut.text = "Rs. " + installment.ToString("f1") + " /_";
                totalOut.text = "Rs. " + total.ToString("f1") + " /_";
                print("Duration  "+duration+"  and  factor  "+factor);
            }
        }
    }

    public void AgeCalculator()
    {
        day = DateTime.Today.Date.Day;
        month = System.DateTime.Now.Month;
        year = System.DateTime.Now.Year;

        dob_Day = int.Parse(days.options[days.value].text);       // DOB in int 
        // Month comes from the dropdown index rather than its text, so index n means month n, with
        // the placeholder at 0.
        dob_Month = months.value;
        dob_Year =int.Parse(yearr.options[yearr.value].text);

        // Case 1  When user have entered date and month in valid range
        if (year >= dob_Year )
        {
            // The four branches cover every combination of today's month and day against the birth
            // date, borrowing 30 days for the day and 12 months for the month when today's part is
            // smaller.
            if (month >= dob_Month && day >= dob_Day ) 
            {
                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                // Half a year or more past the last birthday counts as the next age: 33 years 6
                // months gives 34.
                if (age_Month >= 6)   // This below condition is to check the Age.
                {
                    S_age = age_Year + 1;
                }
                else
                {
                    S_age = age_Year;
                }

            }

            // Case 2 because if today's date ie. 28 feb and if use enter the date as 5 next month then it will throw an error so to eliminate the error, we are using this formula..
            else if (month > dob_Month && day < dob_Day)
            {
                day = day + 30;
                month = month - 1;

                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)   // This below condition is to check the Age.
                {
                    S_age = age_Year + 1;
                }
                else
                {
                    S_age = age_Year;
                }

            }

            // This case is to handel when the month entered by the user is more than today's date .

            else if ((month < dob_Month && day >= dob_Day))
            {
                month = month + 12;
                year = year - 1;

                age_Year = year - dob_Year;          // This will subtract the previous years and the inputed years.
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)      // This below condition is to check the Age.
                {
                    S_age = age_Year + 1;
                }
                else
                {
                    S_age = age_Year;
                }
            }
            else if ((month <= dob_Month && day < dob_Day))
            {
                // Example: today 10 March 2024 with birth 20 May 1990 gives day 40, month 14 and
                // year 2023, so 33 years 9 months 20 days and S_age 34.
                day = day + 30; // Adding 30 days 
                month = month - 1;  // reducing one month

                month = month + 12;
                year = year - 1;

                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)      // This below condition is to check the Age.
                {
                    S_age = age_Year + 1;
                }
                else
                {
                    S_age = age_Year;
                }
            }
        }
        else
        {
            // A birth year after the current year leaves S_age at its previous value, and the
            // steps below still run on it.
            print("Please enter the valid date");
        }

        // Order matters: the deduction must change S_age before AgeDifference compares it with
        // age.
        FemaleAgeDeduction();
        print("Your age is"+S_age);

        AgeDifference();

    }
    
    
    // For Female Age Deduction

    void FemaleAgeDeduction()
    {
        // Two years come off S_age only when the stored Gender preference is exactly "Male"; any
        // other or missing value leaves it unchanged.
        if (PlayerPrefs.GetString("Gender") == "Male")
        {
            S_age = S_age - 2;
        }

    }
     void AgeDifference()
     {
        // older ends up as the larger of the two ages, or age when they are equal.
        if (age > S_age)
        {
            older = age;
        }
         else if (S_age > age)
        {
            older = S_age;
        }
         else
        {
          older = age;
         }
             print("Age..: " +age+" and the spous age : "+S_age);

               ageDiff = (Mathf.Abs(age - S_age));
                print("Age Difference is." + ageDiff);

        // The reduction grows in bands of the age gap: 0–1 none, 2–3 one, 4–6 two, 7–9 three,
        // 10–13 four, 14–17 five, 18–24 six, 25 and up seven. For example, ages 40 and 33 give a
        // gap of 7, table age 37 and index 17. Because ageDiff is never negative, every case sets
        // t_Age.
        if (ageDiff == 0 || ageDiff == 1)
        {
            t_Age = older;
        }
         else if (ageDiff == 2 || ageDiff == 3)
        {
            t_Age = older - 1;
        }
         else if (ageDiff == 4  || ageDiff == 5 || ageDiff == 6)
        {
            t_Age = older - 2;
        }
         else if (ageDiff == 7 || ageDiff == 8 || ageDiff == 9)
        {
            t_Age = older - 3;
        }
         else if (ageDiff == 10 || ageDiff == 11 || ageDiff == 12 || ageDiff == 13)
        {
            t_Age = older - 4;
        }
         else if(ageDiff == 14 || ageDiff == 15 || ageDiff == 16 || ageDiff == 17)
        {
            t_Age = older - 5;
        }
         else if(ageDiff >= 18  && ageDiff <= 24)
        {
            t_Age = older - 6;
        }
         else if (ageDiff >= 25)
        {
            t_Age = older - 7;
        }

        print("Table Age is : "+t_Age);



     }

    public void BackButton()
    {
        // Closing only deactivates the panel; OnEnable clears the inputs when it is shown again.
        Deactive();
    }

    private void Deactive()
    {
        gameObject.SetActive(false);
    }


}
