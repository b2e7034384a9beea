/*
 * Drives the main entry form: it types out the welcome and importance texts, keeps the done button
 * disabled until a name and all three birth-date dropdowns are set, and turns the chosen birth
 * date into an age. AgeCalculator checks the date and derives an age rounded to the nearest
 * birthday. It stops for ages below 20; otherwise FemaleAgeDeduction adjusts the age by gender and
 * Selectedplan opens the chosen plan panel if the age is within that plan's limit. Gender, plan
 * name and an ad flag are written to PlayerPrefs. Menu resets the view to the menu and hides the
 * name/age panel and the six plan panels it opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class MenuManager : MonoBehaviour
{
    //Plan panels
    public GameObject endowmentPlan;
    public GameObject shadAbadPlan;
    public GameObject sadaBaharplan;
    public GameObject childEducationPlan;
    public GameObject childProtectionPlan;
    public GameObject jeevanSathiPlan;
    public GameObject supplementaryPlans;

    //Excluding
    public GameObject menu;
    /// <summary>
    /// Menu hides namAge. dateError is the one popup used for an invalid date, an age below 20 and
    /// an age over a plan's limit, and InvalidGotit closes it.
    /// </summary>
    public GameObject namAge;
    public GameObject dateError;

    //Strings
    public string nameAge;
    /// <summary>
    /// Source texts that TypeText and TypeWelcomeText reveal one character at a time into imp_Text
    /// and wel_Text.
    /// </summary>
    public string importance;
    public string welcomeNote;

    //InputFields
    public TMP_InputField policyHolder;
    public TMP_InputField dob_D;
    public TMP_InputField dob_M;
    public TMP_InputField dob_Y;

    //Dropdown
    public TMP_Dropdown gender;
    public TMP_Dropdown profession;
    /// <summary>
    /// The index of plane picks the plan in Selectedplan, from 0 for Endowment through 5 for
    /// Jeevansathi.
    /// </summary>
    public TMP_Dropdown plane;
    /// <summary>
    /// Update treats index 0 of these three as unselected. The months index itself is used as the
    /// month number, while days and years are parsed from their option text.
    /// </summary>
    public TMP_Dropdown years;
    public TMP_Dropdown months;
    public TMP_Dropdown days;

    //Buttons
    public Button doneButton;

    //Display
    public TextMeshProUGUI imp_Text;
    public TextMeshProUGUI wel_Text;

    //Mathematics
    [HideInInspector]
    public int age;
    /// <summary>
    /// ageF holds the age before the female deduction, while age above is the value the plan limits
    /// are checked against.
    /// </summary>
    [HideInInspector]
    public int ageF;

    /// <summary>
    /// Working values for AgeCalculator: day, month and year start as today's date, dob_* hold the
    /// entered birth date and age_* the difference.
    /// </summary>
    int day;
    int month;
    int year;
    int dob_Day;
    int dob_Month;
    int dob_Year;
    int age_Day;
    int age_Month;
    int age_Year;

    void Start()
    {
        // Resets the ad flag in PlayerPrefs to 0 each time this component starts.
        PlayerPrefs.SetInt("UnityAd", 0);
        // Both typing coroutines run at the same time: the welcome text starts after half a second
        // and the importance text after 13 seconds.
        StartCoroutine(TypeText());
        StartCoroutine(TypeWelcomeText());
        AdInitailizer.instance.ShowBanner();
    }

    // Update is called once per frame
    void Update()
    {

        // Checked every frame: the done button is enabled only when year, month and day are off
        // their placeholder index 0 and the holder name is not empty.
        if (years.value == 0 || months.value == 0 || days.value == 0 || policyHolder.text == string.Empty)
        {
            doneButton.interactable = false;
        }
        else
        {
            doneButton.interactable = true;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackButton();
        }

    }

    //*******************************************************
    #region Buttons Listeners
    public void BackButton()
    {
        
    }

    /// <summary>
    /// Returns to the menu view by showing menu and hiding the name/age panel and the six plan
    /// panels; supplementaryPlans is left as it is. NavigationPanel.MenuButton calls this.
    /// </summary>
    public void Menu()
    {
        menu.SetActive(true);
        namAge.SetActive(false);

        endowmentPlan.SetActive(false);
        shadAbadPlan.SetActive(false);
        sadaBaharplan.SetActive(false);
        childEducationPlan.SetActive(false);
        childProtectionPlan.SetActive(false);
        jeevanSathiPlan.SetActive(false);
    }


    public void AgeCalculator()
    {
        // Today's date is read on each calculation, because the cases below borrow from these
        // fields in place.
        day = DateTime.Today.Date.Day;
        month = DateTime.Now.Month;
        year = DateTime.Now.Year;

        // Day and year come from option text, so int.Parse throws on a non-numeric option such as
        // a placeholder. The month is the dropdown index, so the months options have to run in
        // calendar order from index 1.
        dob_Day = int.Parse(days.options[days.value].text);
        dob_Month = months.value;
        dob_Year = int.Parse(years.options[years.value].text);

        //Age Calculator check for valid date
        if (dob_Year > year || dob_Month > 12 || dob_Day > 31)
        {    dateError.SetActive(true); Vibrate(); return; }
        // February allows 28 days when the year is not a multiple of 4, and 29 otherwise. Every
        // rejection shows dateError, vibrates and stops.
        if (dob_Month == 2)
        {
            if (dob_Year % 4 != 0 && dob_Day > 28) { dateError.SetActive(true); Vibrate(); return; }
            else
            {
                if (dob_Day > 29)
                { dateError.SetActive(true); Vibrate(); return; }
            }
        }

        // The thirty-day months are capped at 30; February was already limited above.
        if (dob_Month == 2 || dob_Month == 4 || dob_Month == 6 || dob_Month == 9 || dob_Month == 11)
        {
            if (dob_Day > 30)
            {
                dateError.SetActive(true); Vibrate();
                return;
            }
        }




        // Age is today's date minus the birth date, with borrowing. When today's day is smaller,
        // 30 days are borrowed from the month; when today's month is smaller, 12 months are
        // borrowed from the year. The four branches cover the combinations of the month and day
        // comparisons.
        if (year >= dob_Year)
        {
            // No borrowing: today day 20 of month 9 against birth day 5 of month 2 gives age_Month
            // 7, so age is the year difference plus one.
            if (month >= dob_Month && day >= dob_Day)
            {
                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                // Six or more months past the last birthday round the age up, which gives the age
                // at the nearest birthday.
                if (age_Month >= 6)
                {
                    age = age_Year + 1;
                }
                else
                {
                    age = age_Year;
                }
            }
            else if (month > dob_Month && day < dob_Day)
            {
                // Days borrowed only: today day 10 of month 5 against birth day 25 of month 2
                // gives day 40 and month 4, so age_Day is 15 and age_Month is 2.
                day = day + 30;
                month = month - 1;

                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)
                {
                    age = age_Year + 1;
                }
                else
                {
                    age = age_Year;
                }
            }


            else if (month < dob_Month && day >= dob_Day)
            {
                // A year borrowed only: today month 3 against birth month 8, with today's day not
                // smaller, gives month 15 and age_Month 7, so age is the reduced year difference
                // plus one.
                month = month + 12;
                year = year - 1;

                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)
                {
                    age = age_Year + 1;
                }
                else
                {
                    age = age_Year;
                }
            }

            else if (month <= dob_Month && day < dob_Day)
            {
                // Both borrowed: the month first loses one for the day borrow, then gains 12 for
                // the year borrow. Today day 10 of month 3 against birth day 15 of month 5 gives
                // day 40, month 14 and the year minus one, so age_Month is 9, age_Day is 25 and
                // the age rounds up. Equal months with a smaller day also land here.
                day = day + 30;
                month = month - 1;
                month = month + 12;
                year = year - 1;

                age_Year = year - dob_Year;
                age_Month = month - dob_Month;
                age_Day = day - dob_Day;

                if (age_Month >= 6)
                {
                    age = age_Year + 1;
                }
                else
                {
                    age = age_Year;
                }
            }
        }
        else { print("Please enter the valid date"); }

        // Ages under 20 reuse the error popup without vibrating and skip plan selection, so
        // FemaleAgeDeduction only ever sees ages of 20 or more.
        if (age < 20)
        {
            dateError.SetActive(true);
            return;
        }

        // The order matters: FemaleAgeDeduction can lower age, and Selectedplan checks the plan
        // limits against that lowered value.
        FemaleAgeDeduction();
        Selectedplan();

        print("Your age is" + age);
    }



    /// <summary>
    /// Opens the panel for the index of plane and stores its name under the Plan key. If age
    /// exceeds that plan's limit (65 for Endowment, 60 for the other five), dateError is shown
    /// instead. Indices above 5 do nothing.
    /// </summary>
    private void Selectedplan()
    {
        switch (plane.value)
        {

            case 0://EndowmentPlan
                if(age>65)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    endowmentPlan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "Endowment");
                }
                break;

            case 1://ShadAbad
                if (age > 60)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    shadAbadPlan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "ShadAbad");
                }
                break;

            case 2://SadaBahar
                if (age > 60)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    sadaBaharplan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "Sadabahar");

                }
                break;

            case 3://ChildEducation
                if (age > 60)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    childEducationPlan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "ChildEducation");

                }
                break;

            case 4://ChildProtection
                if (age > 60)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    childProtectionPlan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "ChildProtection");

                }
                break;

            case 5://JeevanSathi
                if (age > 60)
                {
                    dateError.SetActive(true);
                }
                else
                {
                    jeevanSathiPlan.SetActive(true);
                    PlayerPrefs.SetString("Plan", "Jeevansathi");

                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Stores the gender under the Gender key and builds nameAge with a title. Any index other than
    /// 0 or 1 leaves age, ageF and nameAge untouched.
    /// </summary>
    private void FemaleAgeDeduction()
    {
        if (gender.value == 0)
        {
            PlayerPrefs.SetString("Gender", "Male");
            print("Male");
            nameAge = "Mr. " + policyHolder.text;
            ageF = age;
        }
        else if (gender.value == 1)
        {
            PlayerPrefs.SetString("Gender", "Female");
            print("Female");
            // For index 1, age drops by 2 but not below 20, while ageF keeps the age before the
            // deduction: 21 gives age 20 and ageF 21, and 30 gives age 28 and ageF 30.
            switch (age)
            {
                case 20:
                    age = 20;
                    ageF = 20;
                    break;
                case 21:
                    age = 20;
                    ageF = 21;
                    break;
                case 22:
                    age = 20;
                    ageF = 22;
                    break;
                default:
                    age = age - 2;
                    ageF = age + 2;
                    break;
            }
           
            nameAge = "Miss " + policyHolder.text;
        }
        
        else
        {
            print("Kuch b nai");
        }
    }

    #endregion
    //*******************************************************

    #region Coroutine
    IEnumerator TypeText()
    {
        // Appends to whatever imp_Text already holds, one character every 0.05 seconds, so a
        // 200-character note takes about 10 seconds after the 13-second wait.
        yield return new WaitForSeconds(13);

        foreach (char letter in importance.ToCharArray())
        {
            imp_Text.text += letter;
            yield return new WaitForSeconds(0.05f);
        }
    }

    IEnumerator TypeWelcomeText()
    {
        // The same typing effect, but faster: 0.02 seconds per character after a half-second wait.
        yield return new WaitForSeconds(0.5f);

        foreach (char letter in welcomeNote.ToCharArray())
        {
            wel_Text.text += letter;
            yield return new WaitForSeconds(0.02f);
        }
    }

    #endregion
    //*******************************************************

    #region Invalid Date
    public void Vibrate()
    {
        // Vibrates the device through Handheld.Vibrate; AgeCalculator calls it with each
        // invalid-date rejection.
        Handheld.Vibrate();
    }

    public void InvalidGotit()
    {
        // Dismisses the shared error popup, whichever check raised it.
        dateError.SetActive(false);
    }

    public void InvalidExplain()
    {
        // Opens the help page in the system browser through Application.OpenURL.
        Application.OpenURL("http://calculator-help.example/2018/01/insurance-calculator-help.html");
    }

    #endregion



    //*******************************************************
}
