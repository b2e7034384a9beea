/*
 * Computes a premium and maturity quote from the age held by menuManager, a typed sum assured, a
 * term picked from a dropdown and the rider amounts in supplementry. OnEnable clears the form and
 * fills the term dropdown according to age. Calculate checks the input, reads per-age factors from
 * the A and B tables, applies the volume reductions and, on success, opens sadaBaharOut with
 * formatted text. PayementMode later rescales the stored annual installment. The output screen
 * reads the public duration, sumAssured, points, contract, pmode and text fields.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class SadaBaharPlan : MonoBehaviour
{
    /// <summary>
    /// Tables are read at index age - 20, so element 0 holds the factor for age 20; the A tables
    /// price the first 4000 points and the B tables any points beyond that.
    /// </summary>
    [HideInInspector] public float[] TewlveYear_A, FifteenYear_A, EighteenYear_A, TewentyOneYear_A, TewlveYear_B, FifteenYear_B, EighteenYear_B, TewentyOneYear_B;
    public MenuManager menuManager;
    List<string> durations1, durations2, durations3, durations4;
    public TMP_InputField sumAssure;
    public TMP_Dropdown years, mode;

    public GameObject sadaBaharOut,supplementaryPlan,error,fill,navigation,min,enterSA;
    public TextMeshProUGUI name,age_t, installmentOut,totalOut;

    [HideInInspector]public int terms, age, sumAssured, duration;
    [HideInInspector] public float factorA, factorB, points, points_A, points_B, installment, total;
    [HideInInspector] public string pmode,contract;
    public SupplementaryPlans supplementry;

    /// <summary>
    /// The duration lists are built once per instance, and their order matters because Calculate
    /// maps dropdown index 0 to 3 onto 12, 15, 18 and 21 years.
    /// </summary>
    public SadaBaharPlan()
    {
        durations1 = new List<string> { "12 Years" };
        durations2 = new List<string> { "12 Years", "15 Years" };
        durations3 = new List<string> { "12 Years", "15 Years", "18 Years" };
        durations4 = new List<string> { "12 Years", "15 Years", "18 Years", "21 Years" };
    }

    private void OnEnable()
    {
        sumAssure.text = string.Empty;
        name.text = menuManager.nameAge;
        age_t.text = menuManager.ageF.ToString("f0") + " Years Old";
        // Older ages get fewer terms: up to 45 sees four, 46 to 49 three, 50 to 54 two, and 55 to
        // 65 one; for any other age the dropdown keeps the options it already had.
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
        sadaBaharOut.SetActive(false);
        AdInitailizer.instance.ShowBanner();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape leaves the form only when no output, navigation or message panel is open.
            if (sadaBaharOut.activeInHierarchy || navigation.activeInHierarchy ||fill.activeInHierarchy || min.activeInHierarchy || enterSA.activeInHierarchy || error.activeInHierarchy)
            {
                return;
            }

            BackButton();
        }
    }
    /// <summary>
    /// Converts the annual installment from the last Calculate into the chosen frequency by a flat
    /// multiplier: an annual 10,000 shows 5,200 six-monthly, 2,700 quarterly and 900 monthly.
    /// Indexes outside 0 to 3 change nothing.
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
    /// Index 0 to 3 gives 10, 15, 20 or 25, and any other index falls back to 10.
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
        if (sumAssure.text == string.Empty)
        {
            fill.SetActive(true);
        }
        else
        {
            age = menuManager.age;
            // int.Parse throws on text that is not a whole number within int range, so Calculate
            // only proceeds on digit-only text.
            sumAssured = int.Parse(sumAssure.text);

            // Sums below 10,000 stop here with the minimum notice and leave the previous results
            // in place.
            if (sumAssured < 10000)
            {
                min.SetActive(true);
            }
            else
            {
                // The B factor is loaded only for sums above 4,000,000, the range in which points
                // can exceed 4000.
                if (years.value == 0)
                {
                    duration = 12;
                    if (sumAssured <= 4000000)
                    {
                        factorA = TewlveYear_A[age - 20];
                    }
                    else if (sumAssured > 4000000)
                    {
                        factorA = TewlveYear_A[age - 20];
                        factorB = TewlveYear_B[age - 20];
                    }
                }
                else if (years.value == 1)
                {
                    duration = 15;
                    if (sumAssured <= 4000000)
                    {
                        factorA = FifteenYear_A[age - 20];
                    }
                    else if (sumAssured > 4000000)
                    {
                        factorA = FifteenYear_A[age - 20];
                        factorB = FifteenYear_B[age - 20];
                    }

                }
                else if (years.value == 2)
                {
                    duration = 18;
                    if (sumAssured <= 4000000)
                    {
                        factorA = EighteenYear_A[age - 20];
                    }
                    else if (sumAssured > 4000000)
                    {
                        factorA = EighteenYear_A[age - 20];
                        factorB = EighteenYear_B[age - 20];
                    }
                }
                else if (years.value == 3)
                {
                    duration = 21;
                    if (sumAssured <= 4000000)
                    {
                        factorA = TewentyOneYear_A[age - 20];
                    }
                    else if (sumAssured > 4000000)
                    {
                        factorA = TewentyOneYear_A[age - 20];
                        factorB = TewentyOneYear_B[age - 20];
                    }
                }
                // Integer division truncates to whole thousands before the value becomes a float,
                // so 12,500 gives 12 points.
                points = sumAssured / 1000;
                if (points <= 4000)
                {
                    points_A = points;
                }
                else
                {
                    points_A = 4000;
                    points_B = points - points_A;
                }

                // Trace for 5,000,000: points 5000 and points_B 1000. Both factors drop by 0.5
                // because points_B is at least 300. The installment is factorA*4000 + factorB*1000
                // + 100 + the four rider amounts.
                if (points > 4000)
                {
                    factorA = factorA - 0.5f;
                    if (points_B >= 300)
                    {
                        factorB = factorB - 0.5f;
                    }
                    installment = (factorA * 4000) + (factorB * points_B) + 100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;

                }
                else if (points <= 4000)
                {
                    // At 4000 points or fewer, the 0.5 reduction applies from 300 points, a sum of
                    // 300,000, upward; 200,000 gives 200 points at the full factorA.
                    if (points >= 300)
                    {
                        factorA = factorA - 0.5f;
                    }
                    installment = (factorA * points) + 100 + supplementry.amountAIB + supplementry.amountTIR + supplementry.amountFIB + supplementry.amountADB;
                }

                // Maturity is the sum assured times 2.25 for 12 years, 3.25 for 15, and 5 for 18
                // or 21; 100,000 over 15 years gives 325,000.
                if (duration == 12)
                {
                    total = sumAssured * 2.25f;
                }
                else if (duration == 15)
                {
                    total = sumAssured * 3.25f;
                }
                else if (duration >= 18)
                {
                    total = sumAssured * 5f;
                }

                // A term ending past age 75, such as age 64 with 12 years, shows the error panel
                // and returns before the output opens, even though installment and total have
                // already been overwritten.
                if (age + duration > 75)
                {
                    error.SetActive(true);
                    return;
                }
                sadaBaharOut.SetActive(true);
                // Resets the frequency dropdown to its first entry so it agrees with the annual
                // figure written just below.
                mode.value = 0;
                // The contract label is the four rider strings joined in the order aib, adb, fib,
                // tir.
                contract = supplementry.aib + supplementry.adb + supplementry.fib + supplementry.tir;
                installmentOut.text = "Rs. " + installment.ToString("f1") + "/_";
                totalOut.text = "Rs. " + total.ToString("f1") + "/_";
                print("Duration  " + duration + "  and  factor A " + factorA + " and factor B "+ factorB);
            }
        }


    }

    /// <summary>
    /// Back only deactivates the object; OnEnable resets the form when it is shown again.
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
