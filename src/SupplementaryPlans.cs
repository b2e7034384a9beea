/*
 * Prices supplementary riders from a typed sum assured, the user's age, the saved job and plan,
 * and the chosen term. Each handler parses the sum-assured field, picks a rate, and stores the
 * resulting amount in a public field together with a flag and a label fragment. AIB and ADB use a
 * fixed rate per thousand for the saved job and lock each other's toggle. FIB, TIR and ND read a
 * row, indexed by age minus 20, from a table chosen by the years dropdown; FIB also scales that
 * rate by a percentage dropdown. OnEnable gates which sections show and caches the Animation that
 * BackButton needs.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SupplementaryPlans : MonoBehaviour
{
    /// <summary>
    /// Source of the age read by the table-based riders. The age must be at least 20 and within the
    /// table length for the lookups to succeed.
    /// </summary>
    public MenuManager menuManager;
    public GameObject endowment;
    /// <summary>
    /// While this object is active in the hierarchy, AIB and ADB can both be selected, because
    /// their handlers return before locking the other toggle.
    /// </summary>
    public GameObject shadabad;
    public GameObject sadabahar;
    public GameObject childEdu;
    public GameObject chilPro;
    public GameObject jeevansath;
    /// <summary>
    /// Holds the FIB percentage dropdown. It is shown whenever FIB is added or recalculated and
    /// hidden by RemoveFIB.
    /// </summary>
    public GameObject fibdrop;
    /// <summary>
    /// OnEnable hides this section when either NameAgePanel static flag is set and shows it
    /// otherwise.
    /// </summary>
    public GameObject supp;
    /// <summary>
    /// Every pricing handler parses this with int.Parse, so it must hold whole-number digits. Empty
    /// or non-numeric text throws FormatException, and a value beyond the int range throws
    /// OverflowException, before the amount is updated.
    /// </summary>
    public TMP_InputField sumAssure;
    /// <summary>
    /// Term index. Values 0 to 3 pick the 10, 15, 20 or 25 year tables, or the 12, 15, 18 and 21
    /// year tables for the plan CalculateFIB special-cases. Any other index matches no branch and
    /// keeps the previous factor.
    /// </summary>
    public TMP_Dropdown years;
    /// <summary>
    /// Add_FIB resets this to index 0, which CalculateFIB prices as its 10% default.
    /// </summary>
    public TMP_Dropdown FIB_Page;
    /// <summary>
    /// OnEnable locks this for the Soldier job, and AddADB locks it while ADB is on.
    /// </summary>
    public Toggle t_AIB;
    /// <summary>
    /// AddAIB locks this while AIB is on, so outside the shadabad object the two riders exclude
    /// each other.
    /// </summary>
    public Toggle t_ADB;
    /// <summary>
    /// RemoveFIB switches this off so the toggle matches the cleared FIB state.
    /// </summary>
    public Toggle addFib;

    public TextMeshProUGUI installmentOut;
    public TextMeshProUGUI totalOut;

    /// <summary>
    /// FIB base rates per thousand of sum assured, one entry per age starting at 20, so the index
    /// is age minus 20. The four tables named by year count serve the 10, 15, 20 and 25 year terms.
    /// </summary>
    [HideInInspector]
    public float[] TenYearFIB;
    [HideInInspector]
    public float[] FifteenYearFIB;
    [HideInInspector]
    public float[] TewentyYearFIB;
    [HideInInspector]
    public float[] TewentyFiveYearFIB;
    /// <summary>
    /// Used only when the saved plan is the special-cased one, for its 12, 18 and 21 year terms;
    /// that plan's 15-year term reuses FifteenYearFIB.
    /// </summary>
    [HideInInspector]
    public float[] TewelveFIB;
    [HideInInspector]
    public float[] EighteenFIB;
    [HideInInspector]
    public float[] TewentyOneFIB;


    /// <summary>
    /// TIR rates per thousand, indexed by age minus 20, one table for each of the 10, 15, 20 and 25
    /// year terms chosen in AddTIR.
    /// </summary>
    [HideInInspector]
    public float[] TenYearTIR;
    [HideInInspector]
    public float[] FifteenYearTIR;
    [HideInInspector]
    public float[] TewentyYearTIR;
    [HideInInspector]
    public float[] TewentyFiveYearTIR;

    /// <summary>
    /// ND rates per thousand, indexed by age minus 20; AddND reads only the 10, 15 and 20 year
    /// tables.
    /// </summary>
    [HideInInspector]
    public float[] TenYearND;
    [HideInInspector]
    public float[] FifteenYearND;
    [HideInInspector]
    public float[] TewentyYearND;
    [HideInInspector]
    public float[] EighteenYearND;
    [HideInInspector]
    public float[] TewentyOneYearND;
    /// <summary>
    /// Copied from menuManager.age at each table lookup and used as the index age minus 20.
    /// </summary>
    int age;
    int sumAssured;
    int duration;
    int s_Num;
    float factor;
    float points;
    /// <summary>
    /// The last rates looked up. They persist between calls, so a term index with no matching
    /// branch reuses the previous factor, which is 0 before the first successful lookup.
    /// </summary>
    float factor_TIR;
    float factor_FIB;
    float factor_ND;
    /// <summary>
    /// Rider amounts, each computed as a rate times the whole thousands of the sum assured.
    /// Removing a rider resets its amount to 0.
    /// </summary>
    [HideInInspector]
    public float amountAIB;
    [HideInInspector]
    public float amountADB;
    [HideInInspector]
    public float amountFIB;
    [HideInInspector]
    public float amountTIR;
    [HideInInspector]
    public float amountND;

    /// <summary>
    /// The chosen FIB percentage as a fraction from 0.1 to 0.5. The table multiplier in
    /// CalculateFIB is ten times this value, for example 1.5 for 0.15.
    /// </summary>
    [HideInInspector]
    public float fibPtg;

    /// <summary>
    /// Each handler sets its flag true before parsing the sum assured, so the flag stays on if
    /// int.Parse throws.
    /// </summary>
    [HideInInspector]
    public bool AIB;

    [HideInInspector]
    public bool ADB;

    [HideInInspector]
    public bool FIB;

    [HideInInspector]
    public bool TIR;

    [HideInInspector]
    public bool ND;

    /// <summary>
    /// Label fragments such as "AIB, " that end in a comma and a space, so several can be
    /// concatenated. They become empty when the rider is removed.
    /// </summary>
    [HideInInspector]
    public string aib;

    [HideInInspector]
    public string adb;
     [HideInInspector]
    public string fib;

     [HideInInspector]
    public string tir;

    /// <summary>
    /// Fetched in OnEnable; BackButton depends on it.
    /// </summary>
    Animation anim;


    void OnEnable()
    {
        // The NameAgePanel flag is checked before the ND flag, and either one hides the
        // supplementary section.
        if (NameAgePanel.cat_BC)
        {
            supp.SetActive(false);
        }
        else if (NameAgePanel.ND)
        {
            supp.SetActive(false);
        }

        else
        {
            supp.SetActive(true);
        }

        // Rider flags and the ND amount are cleared each time this is enabled; the other amounts go back to 0 as their toggles are cleared.
        AIB = ADB = TIR = FIB = ND = false;
        amountND = 0;


        // The job is read from PlayerPrefs on each enable, so a change of job takes effect the
        // next time the panel opens.
        if(PlayerPrefs.GetString("Job") == "Soldier")
        {
            t_AIB.interactable = false;
        }

        else
        {
            t_AIB.interactable = true;
        }


           // Cached on every enable; BackButton fails with a null reference if it is called before
           // the first enable.
           anim = GetComponent<Animation>();





    
    }
    void Update()
    {
        
    }
    public void Calculate()
    {
   
        
    }


    /// <summary>
    /// Plays the closing clip, then deactivates the object after the length of the component's
    /// default clip, which need not be the clip that was just played.
    /// </summary>
    public void BackButton()
    {
        anim.Play("SheetBack");

        // Invoke finds Deactive by its name string, so renaming that method stops the deactivation
        // without a compile error.
        Invoke("Deactive", anim.clip.length);
    }

    void Deactive()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Turning the toggle on prices AIB at a rate per thousand for the saved job. For example, an
    /// Office job with a sum assured of 150,500 gives 4 × 150 = 600, because integer division drops
    /// the remainder. Turning it off zeroes the amount and clears the label.
    /// </summary>
    public void AddAIB(bool @add)
    {

        if (add)
        {

            AIB = true;
            // Parsed each time the toggle turns on, so the amount reflects the field's text at
            // that moment.
            sumAssured = int.Parse(sumAssure.text);
   

            if (PlayerPrefs.GetString("Gender") == "Female")
            {
            }
            
            // A job not listed here, Soldier included, matches no branch and leaves amountAIB at
            // its previous value.
            if (PlayerPrefs.GetString("Job") == "Office")
            {
                amountAIB = 4f * (sumAssured / 1000);
            }
            else if(PlayerPrefs.GetString("Job") == "Business")
            {
                amountAIB = 4f * (sumAssured / 1000);
            }
            else if(PlayerPrefs.GetString("Job") == "Shopkeeper")
            {
                amountAIB = 5f * (sumAssured / 1000);
            }

            else if(PlayerPrefs.GetString("Job") == "Salesman")
            {
                amountAIB = 6f * (sumAssured / 1000);
            }
            
            else if(PlayerPrefs.GetString("Job") == "Farmer")
            {
                amountAIB = 5f * (sumAssured / 1000);
            }
            
            else if(PlayerPrefs.GetString("Job") == "Risky")
            {
                amountAIB = 8f * (sumAssured / 1000);
            }

             // Set before the shadabad check, so the label is kept even when the method returns
             // early.
             aib = "AIB" + ", ";

            // Inside the shadabad object the method stops here, so ADB stays selectable and the
            // print is skipped.
            if(shadabad.activeInHierarchy)
            {
                return;
            }
           
            // Locks ADB so it cannot be chosen together with AIB.
            t_ADB.interactable = false;

            

            print("AIB amount is " + amountAIB);
            
            
        }
        else
        {
            AIB = false;
          
            amountAIB = 0;
            s_Num--;
            aib = string.Empty;

            // The same early exit as on add, so the ADB lock is only released in the case where it
            // was set.
            if(shadabad.activeInHierarchy)
            {
                return;
            }

            t_ADB.interactable = true;
            print("AIB amount is " + amountAIB);

        }
    }

    /// <summary>
    /// Mirrors AddAIB with the ADB rates. For example, a Salesman job with a sum assured of 200,000
    /// gives 2.5 × 200 = 500. It locks and unlocks the AIB toggle instead of the ADB toggle.
    /// </summary>
    public void AddADB(bool @add)
    {
        if (add)
        {
       
            ADB = true;
            sumAssured = int.Parse(sumAssure.text);
           

            // As in AddAIB, a job with no branch here keeps the previous amountADB.
            if(PlayerPrefs.GetString("Job") == "Office")
            {
                amountADB = 1.25f * (sumAssured / 1000);
            }
            else if(PlayerPrefs.GetString("Job") == "Business")
            {
                amountADB = 1.25f * (sumAssured / 1000);
            }
            else if(PlayerPrefs.GetString("Job") == "Shopkeeper")
            {
                amountADB = 1.5f * (sumAssured / 1000);
            }

            else if(PlayerPrefs.GetString("Job") == "Salesman")
            {
                amountADB = 2.5f * (sumAssured / 1000);
            }
            
            else if(PlayerPrefs.GetString("Job") == "Farmer")
            {
                amountADB = 2f * (sumAssured / 1000);

            }

            else if(PlayerPrefs.GetString("Job") == "Risky")
            {
                amountADB = 4.5f * (sumAssured / 1000);
            }


            adb = "ADB" + ", ";

            // Inside the shadabad object the AIB toggle is not locked, so both riders can be on
            // together.
            if(shadabad.activeInHierarchy)
            {
                return;
            }
           
            t_AIB.interactable = false;
            print("ADB amount is " + amountADB);
         
        }
        else
        {
            ADB = false;
            amountADB = 0;

            adb = string.Empty;

            if(shadabad.activeInHierarchy)
            {
                return;
            }
            

            t_AIB.interactable = true;
        
            print("ADB amount is " + amountADB);
        }
    }

    /// <summary>
    /// Toggle handler that sends turning on to Add_FIB and turning off to RemoveFIB.
    /// </summary>
    public void AddFIB(bool @add)
    {
        if (add)
        {
            Add_FIB();
         
         
        }
        else
        {

            RemoveFIB();
        }
    }

    /// <summary>
    /// Starts FIB at the lowest option: it resets the percentage dropdown to index 0 and prices the
    /// 10% default through CalculateFIB(0).
    /// </summary>
    public void Add_FIB()
    {
        FIB = true;
        // Assigning through this property raises the dropdown's onValueChanged when the index
        // actually changes; the explicit CalculateFIB(0) below runs either way.
        FIB_Page.value = 0;
        fibdrop.SetActive(true);

        // Parsed again inside CalculateFIB, which also sets the flag and shows the dropdown.
        sumAssured = int.Parse(sumAssure.text);
            CalculateFIB(0);
        
      
      
    }


    /// <summary>
    /// Hides the percentage dropdown, unchecks the FIB toggle, and zeroes the FIB amount and label.
    /// </summary>
    public void RemoveFIB()
    {
        fibdrop.SetActive(false);
        // Setting isOn raises the toggle's onValueChanged when the state changes, so listeners see
        // FIB turned off.
        addFib.isOn = false;
        
        FIB = false;
        amountFIB = 0;
        s_Num--;

        fib = string.Empty;
        print(FIB.ToString());
       
    }


    /// <summary>
    /// Prices FIB from a percentage index. Indexes 1 to 8 select 15% up to 50% in steps of 5, and
    /// any other value selects 10%. The multiplier is ten times that fraction, applied to the age
    /// row of the term table. For example, index 3 with term index 1 and age 30 gives 2.5 ×
    /// FifteenYearFIB[10].
    /// </summary>
    public void CalculateFIB(int value)
    {
         FIB = true;
         // The method sets the flag and shows the dropdown itself, so calling it directly, without
         // Add_FIB, also turns FIB on.
         fibdrop.SetActive(true);

        sumAssured = int.Parse(sumAssure.text);
        // An age below 20, or beyond the end of a table, puts age minus 20 outside the array and
        // throws IndexOutOfRangeException.
        age = menuManager.age;
      
        
       
        switch(value)
        {
            case 1:
              fibPtg = 0.15f;
              // For the special-cased plan the term indexes map to 12, 15, 18 and 21 years and to
              // that plan's tables; every other plan uses 10, 15, 20 and 25 years.
              if(PlayerPrefs.GetString("Plan") == "Sadabahar")
              {
                  if (years.value == 0)
            {
                duration = 12;
                factor_FIB = 1.5f * TewelveFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 1.5f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 18;
                factor_FIB = 1.5f * EighteenFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 21;
                factor_FIB = 1.5f * TewentyOneFIB[age - 20];
            }
              }

              else
              {
                     fibPtg = 0.15f;
             if (years.value == 0)
            {
                duration = 10;
                factor_FIB = 1.5f * TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 1.5f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = 1.5f * TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = 1.5f * TewentyFiveYearFIB[age - 20];
            }
              }
           
            // The label carries the chosen percentage, for example "FIB 15%, ".
            fib = "FIB 15" + "%, " ;
                break;
            case 2:
            fibPtg = 0.2f;
            // Each percentage case repeats the same plan and term choice and differs only in the
            // multiplier and the label.
            if(PlayerPrefs.GetString("Plan") == "Sadabahar")
            {
                if (years.value == 0)
            {
                duration = 12;
                factor_FIB = 2f * TewelveFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 2f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 18;
                factor_FIB = 2f * EighteenFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 21;
                factor_FIB = 2f * TewentyOneFIB[age - 20];
            }
            }

            else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = TenYearFIB[age - 20] * 2f;
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = FifteenYearFIB[age - 20] * 2f;
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = TewentyYearFIB[age - 20] * 2f;
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = TewentyFiveYearFIB[age - 20] * 2f;
            }
            fib = "FIB 20" + "%, " ;
                break;
                case 3:
                 fibPtg = 0.25f;
                    if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                    {
                        if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 2.5f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 2.5f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 2.5f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 2.5f * TewentyOneFIB[age - 20];
                        }
                    }
                    else if (years.value == 0)
                    {
                        duration = 10;
                        factor_FIB = 2.5f * TenYearFIB[age - 20];
                    }
                    else if (years.value == 1)
                    {
                        duration = 15;
                        factor_FIB = 2.5f * FifteenYearFIB[age - 20];
                    }
                    else if (years.value == 2)
                    {
                        duration = 20;
                        factor_FIB = 2.5f * TewentyYearFIB[age - 20];
                    }
                    else if (years.value == 3)
                    {
                        duration = 25;
                        factor_FIB = 2.5f * TewentyFiveYearFIB[age - 20];
                    }
                    fib = "FIB 25" + "%, ";
                break;
                case 4:
                 fibPtg = 0.3f;
                    if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                    {
                        if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 3f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 3f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 3f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 3f * TewentyOneFIB[age - 20];
                        }
                    }
                    else if (years.value == 0)
                    {
                        duration = 10;
                        factor_FIB = TenYearFIB[age - 20] * 3f;
                    }
                    else if (years.value == 1)
                    {
                        duration = 15;
                        factor_FIB = FifteenYearFIB[age - 20] * 3f;
                    }
                    else if (years.value == 2)
                    {
                        duration = 20;
                        factor_FIB = TewentyYearFIB[age - 20] * 3f;
                    }
                    else if (years.value == 3)
                    {
                        duration = 25;
                        factor_FIB = TewentyFiveYearFIB[age - 20] * 3f;
                    }

                    fib = "FIB 30" + "%, ";
                break;
                case 5:
                fibPtg = 0.35f;
                if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                {
                    if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 3.5f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 3.5f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 3.5f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 3.5f * TewentyOneFIB[age - 20];
                        }
                }

                else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = 3.5f * TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 3.5f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = 3.5f * TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = 3.5f * TewentyFiveYearFIB[age - 20];
            }
            fib = "FIB 35" + "%, ";
                break;
                case 6:
                fibPtg = 0.4f;
                if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                {
                    if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 4f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 4f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 4f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 4f * TewentyOneFIB[age - 20];
                        }
                }
                else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = 4f * TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 4f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = 4f * TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = 4f * TewentyFiveYearFIB[age - 20];
            }

             fib = "FIB 40" + "%, ";
            
                break;
                case 7:
                fibPtg = 0.45f;
                 if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                {
                    if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 4.5f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 4.5f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 4.5f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 4.5f * TewentyOneFIB[age - 20];
                        }
                 }

                else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = 4.5f * TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 4.5f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = 4.5f * TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = 4.5f * TewentyFiveYearFIB[age - 20];
            }
            fib = "FIB 45" + "%, " ;
                break;
                case 8:
                fibPtg = 0.5f;
                  if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                {
                    if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB = 5f * TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = 5f * FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = 5f * EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = 5f * TewentyOneFIB[age - 20];
                        }
                  }
            else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = 5f * TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = 5f * FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = 5f * TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = 5f * TewentyFiveYearFIB[age - 20];
            }

            fib = "FIB 50" + "%, " ;

                break;
                // Index 0, and any index outside 1 to 8, lands here at 10% and uses the table rate
                // unscaled.
                default:

                fibPtg = 0.1f;
                  if(PlayerPrefs.GetString("Plan") == "Sadabahar")
                {
                    if (years.value == 0)
                        {
                            duration = 12;
                            factor_FIB =TewelveFIB[age - 20];
                        }
                        else if (years.value == 1)
                        {
                            duration = 15;
                            factor_FIB = FifteenYearFIB[age - 20];
                        }
                        else if (years.value == 2)
                        {
                            duration = 18;
                            factor_FIB = EighteenFIB[age - 20];
                        }
                        else if (years.value == 3)
                        {
                            duration = 21;
                            factor_FIB = TewentyOneFIB[age - 20];
                        }
                }
                else if (years.value == 0)
            {
                duration = 10;
                factor_FIB = TenYearFIB[age - 20];
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_FIB = FifteenYearFIB[age - 20];
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_FIB = TewentyYearFIB[age - 20];
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_FIB = TewentyFiveYearFIB[age - 20];
            }
            fib = "FIB 10" + "%, " ;

                break;

        }

       
    
        // Integer division first cuts the sum assured to whole thousands. For example, 125,999
        // counts as 125, so a factor_FIB of 3.2 gives an amount of 400.
        amountFIB = factor_FIB * (sumAssured / 1000);
        print("The FIB factor is " + factor_FIB);
        
    }



    /// <summary>
    /// Prices TIR from the age row of the term table, with no job factor and no percentage factor.
    /// For example, term index 2 and age 35 reads TewentyYearTIR[15].
    /// </summary>
    public void AddTIR(bool @add)
    {
        if (add)
        {
        
            TIR = true;
            sumAssured = int.Parse(sumAssure.text);

            age = menuManager.age;

            // The saved plan is not consulted here, so the term index alone picks the table.
            if (years.value == 0)
            {
                duration = 10;
                factor_TIR = TenYearTIR[age - 20];
               
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_TIR = FifteenYearTIR[age - 20];
              
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_TIR = TewentyYearTIR[age - 20];
               
            }
            else if (years.value == 3)
            {
                duration = 25;
                factor_TIR = TewentyFiveYearTIR[age - 20];
               
            }

            // Uses the same whole-thousands truncation as the other riders. For example, a factor
            // of 2.4 with a sum assured of 99,999 gives 2.4 × 99 = 237.6.
            amountTIR = factor_TIR * (sumAssured / 1000);
            s_Num++;

            // Label fragment in the same "name, " form as the other riders.
            tir = "TIR" + ", ";
            print("TIR amount is " + amountTIR);

        }
        else
        {
            TIR = false;
            amountTIR = 0;
            s_Num--;
            tir = string.Empty;
            print("TIR amount is " + amountTIR);
        }
    }
    

    /// <summary>
    /// Unlike the toggle handlers, this takes no argument and only ever adds the rider.
    /// </summary>
    public void AddND()
    {
         ND = true;

            // Parses the sum assured and reads the age the same way as AddTIR, so the same
            // FormatException and age-minus-20 index limits apply.
            sumAssured = int.Parse(sumAssure.text);

            age = menuManager.age;

            // Term index 3 or higher matches no branch, so factor_ND keeps its previous value,
            // which is 0 until an earlier call sets it.
            if (years.value == 0)
            {
                duration = 10;
                factor_ND = TenYearND[age - 20];
               
            }
            else if (years.value == 1)
            {
                duration = 15;
                factor_ND = FifteenYearND[age - 20];
              
            }
            else if (years.value == 2)
            {
                duration = 20;
                factor_ND = TewentyYearND[age - 20];
               
            }
           

            // Whole-thousands truncation again. For example, 50,000 with a factor of 1.8 gives 90.
            amountND = factor_ND * (sumAssured / 1000);
            print("ND amount is " + amountND);
            s_Num++;

    }
 






}
