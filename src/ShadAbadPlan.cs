/*
 * Computes a premium and maturity quote with one rate table per term. OnEnable clears the form and
 * offers the terms allowed for the age in menuManager. Calculate turns the typed sum assured and
 * chosen term into an installment and maturity total, then opens shadAbadOut. PayementMode
 * rescales the annual installment for a payment frequency. Public fields such as duration, points,
 * contract and the output texts are read by the output screen.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ShadAbadPlan : MonoBehaviour
{
    /// <summary>
    /// Each table is read at age - 20, so element 0 is the factor for age 20.
    /// </summary>
    [HideInInspector] public float[] TenYear, FifteenYear, TewentyYear, TewentyFiveYear;
    public MenuManager menuManager;
    List<string> durations1, durations2, durations3, durations4;
    public TMP_InputField sumAssure;
    public TMP_Dropdown years, mode;

    public GameObject shadAbadOut, error, supplementaryPlan, navigation, fill,min,enterSA;
    public TextMeshProUGUI name, age_t, installmentOut, totalOut;

    [HideInInspector] public int age, sumAssured, duration, terms;
    [HideInInspector] public float factor, points, installment, total;
    [HideInInspector] public string pmode,contract;
    public SupplementaryPlans supplementry;

    /// <summary>
    /// Calculate maps dropdown index 0 to 3 onto 10, 15, 20 and 25 years, so the order of these
    /// entries has to match.
    /// </summary>
    public ShadAbadPlan()
    {
        durations1 = new List<string> { "10 Years" };
        durations2 = new List<string> { "10 Years", "15 Years"};
        durations3 = new List<string> { "10 Years", "15 Years", "20 Years"};
        durations4 = new List<string> { "10 Years", "15 Years", "20 Years","25 Years" };
    }

    private void OnEnable()
    {
        sumAssure.text = string.Empty;
        name.text = menuManager.nameAge;
        age_t.text = menuManager.ageF.ToString("f0") + " Years Old";

        // Ages up to 45 get all four terms, 46 to 49 three, 50 to 54 two, and 55 to 65 one; other
        // ages keep the previous options.
        if (menuManager.age <= 45)
        {
            years.ClearOptions();
            years.AddOptions(durations4);
        }
        else if (menuManager.age > 45 && menuManager.age <= 49)
        {
            years.ClearOptions();
            years.AddOptions(durations3);
        }
        else if (menuManager.age > 49 && menuManager.age <= 54)
        {
            years.ClearOptions();
            years.AddOptions(durations2);
        }
        else if (menuManager.age > 54 && menuManager.age <= 65)
        {
            years.ClearOptions();
            years.AddOptions(durations1);
        }
        Terms(0);
        AdInitailizer.instance.ShowBanner();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (shadAbadOut.activeInHierarchy || navigation.activeInHierarchy || fill.activeInHierarchy || min.activeInHierarchy || enterSA.activeInHierarchy || error.activeInHierarchy)
            {
                return;
            }

            BackButton();
        }
    }
    /// <summary>
    /// Flat multipliers of 1, 0.52, 0.27 and 0.09 on the annual installment, so 20,000 annually
    /// shows 10,400 six-monthly.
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
        if (sumAssure.text == string.Empty)
        {
            fill.SetActive(true);
        }
        else
        {


            age = menuManager.age;
            // int.Parse throws on text that is not a whole number within int range.
            sumAssured = int.Parse(sumAssure.text);
            if (sumAssured < 10000)
            {
                min.SetActive(true);
            }
            else
            {
                if (years.value == 0)
                {
                    duration = 10;
                    factor = TenYear[age - 20];
                }
                else if (years.value == 1)
                {
                    duration = 15;
                    factor = FifteenYear[age - 20];
                }
                else if (years.value == 2)
                {
                    duration =20;
                    factor = TewentyYear[age - 20];
                }
                else if (years.value == 3)
                {
                    duration =25;
                    factor = TewentyFiveYear[age - 20];
                }


                // Integer division drops the remainder, so 250,900 gives 250 points.
                points = sumAssured / 1000;
                // From 300,000 upward the factor drops by 0.5. For example, 500,000 at factor 50
                // gives 500 × 49.5 + 100 = 24,850 plus the four rider amounts.
                if (sumAssured >= 300000)
                {
                    factor = factor - 0.5f;
                }

                // The contract label joins the rider strings in the order aib, adb, fib, tir, and
                // it is set even when the age check below fails.
                contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;
                installment = points * factor + 100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;

                // Maturity is 2.25, 3.25, 5 or 6 times the sum for 10, 15, 20 or 25 years; 200,000
                // over 20 years gives 1,000,000.
                if (duration == 10)
                {
                    total = sumAssured * 2.25f;
                }
                else if (duration == 15)
                {
                    total = sumAssured * 3.25f;
                }
                else if (duration == 20)
                {
                    total = sumAssured * 5.0f;
                }
                else if (duration == 25)
                {
                    total = sumAssured * 6.0f;
                }

                // A term ending past age 70, such as age 62 with 10 years, shows the error panel
                // and stops before the output opens.
                if (age + duration > 70)
                {
                    error.SetActive(true);
                    return;
                }
                shadAbadOut.SetActive(true);
                // Resets the frequency dropdown to its first entry so it matches the annual figure
                // written below.
                mode.value = 0;

                installmentOut.text = "Rs. " + installment.ToString("f1") + " /-";
                totalOut.text = "Rs. " + total.ToString("f1") + " /-";
                print("Duration  " + duration + "  and  factor  " + factor);
            }
        }


    }

    /// <summary>
    /// Back only deactivates the object; OnEnable rebuilds the form when it returns.
    /// </summary>
    public void BackButton()
    {
        Deactive();
    }

    private void Deactive()
    {
        gameObject.SetActive(false);
    }

    public void SupplementaryPlansButton()
    {
        supplementaryPlan.SetActive(true);
    }
}
