/*
 * Looks up which medical tests apply for the chosen sum-at-risk and age-range dropdown options,
 * and shows that entry of the tests array in the requiredTests label. Start dims the label to 40%
 * alpha, and a handled pair of options raises it to full alpha; followingText is revealed on every
 * lookup. Enabling the object shows the banner ad. Escape or the back button plays the PlanB
 * animation and disables the object after a delay. The wording itself lives in the
 * inspector-filled tests array, so the switch only chooses indices.
 */
using UnityEngine;
using TMPro;

public class MedicalRequirements : MonoBehaviour
{
    public GameObject followingText;
    public TextMeshProUGUI requiredTests;
    /// <summary>
    /// Shared color for the label; only its alpha is changed in code, and the RGB comes from the
    /// inspector.
    /// </summary>
    public Color textColor;
    /// <summary>
    /// Its zero-based option index selects the inner switch case; option 0 is never handled.
    /// </summary>
    public TMP_Dropdown ageRange;
    public TMP_Dropdown sumAtRisk;
    /// <summary>
    /// MedicalRequired reads every index from 0 to 11, so the array must hold at least 12 entries
    /// or a lookup throws IndexOutOfRangeException.
    /// </summary>
    public string[] tests;
    /// <summary>
    /// Must have a clip named PlanB; the length of its default clip sets the disable delay in
    /// BackButton.
    /// </summary>
    public Animation anim;

    /// <summary>
    /// Shows the banner each time the object becomes active, including after BackButton has
    /// disabled it.
    /// </summary>
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();

    }
    private void OnDisable()
    {

    }

    /// <summary>
    /// Escape is checked every frame and runs the same back sequence as the button; pressing it
    /// again during the animation schedules another Invoke.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackButton();
        }
    }

    private void Start()
    {
        // Color is a struct, so changing textColor.a edits only the field; the label picks up the
        // new alpha when the color is reassigned on the next line.
        textColor.a = 0.4f;
        requiredTests.color = textColor;
    }

    /// <summary>
    /// Called from the UI. The outer switch picks a row by sumAtRisk.value (1 to 9), and the inner
    /// switch picks a column by ageRange.value (1 to 6); each handled pair writes one tests entry
    /// and sets full alpha. Index 0 of either dropdown, or any larger index, only prints a console
    /// message and leaves the label as it was.
    /// </summary>
    public void MedicalRequired()
    {
        // Shown before the lookup, so it appears even when a default branch leaves the label
        // unchanged.
        followingText.SetActive(true);

        // sumAtRisk.value is the zero-based index of the selected option, not a money amount.
        switch (sumAtRisk.value)
        {
            // Sum option 1: ages 1 to 4 give tests[0], age 5 gives tests[5], and age 6 gives
            // tests[6].
            case 1:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        // Alpha is raised to 1 and the color reassigned, so the dim 0.4 set in
                        // Start no longer applies; once raised, it stays at 1 for later lookups.
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[5];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[6];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    // Reached for age option 0 or an unhandled index; the text and alpha keep
                    // their previous values.
                    default:
                        print("Please Select Agr Range");
                        break;

                }                
                break;
            // Sum option 2: ages 1 to 3 give tests[0], age 4 gives tests[11], age 5 gives
            // tests[4], and age 6 gives tests[6].
            case 2:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[11];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[4];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[6];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 3: ages 1 to 3 give tests[0], ages 4 and 5 give tests[2], and age 6 gives
            // tests[7].
            case 3:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[7];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 4: ages 1 and 2 give tests[0], age 3 gives tests[1], ages 4 and 5 give
            // tests[2], and age 6 gives tests[7]. For example, sumAtRisk 4 with ageRange 3 shows
            // tests[1].
            case 4:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[1];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[7];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 5: age 1 gives tests[0], age 2 gives tests[1], ages 3 to 5 give tests[2],
            // and age 6 gives tests[7].
            case 5:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[1];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[7];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 6: age 1 gives tests[0], ages 2 to 5 give tests[2], and age 6 gives
            // tests[7].
            case 6:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[0];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[7];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 7: ages 1 to 5 all give tests[2], and age 6 gives tests[7].
            case 7:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[2];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[7];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 8: ages 1 to 5 give tests[3], and age 6 gives tests[8], which no other
            // row reads.
            case 8:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[3];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[3];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[3];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[3];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[3];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[8];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 9: ages 1 to 5 give tests[9], and age 6 gives tests[10]; indices 9 and 10
            // are reached only from this row.
            case 9:
                switch (ageRange.value)
                {
                    case 1:
                        requiredTests.text = tests[9];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 2:
                        requiredTests.text = tests[9];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 3:
                        requiredTests.text = tests[9];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 4:
                        requiredTests.text = tests[9];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 5:
                        requiredTests.text = tests[9];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    case 6:
                        requiredTests.text = tests[10];
                        textColor.a = 1;
                        requiredTests.color = textColor;
                        break;
                    default:
                        print("Please Select Agr Range");
                        break;

                }
                break;
            // Sum option 0, or any index above 9, ends here without touching the label or reading
            // the age dropdown.
            default:
                print("Please Select the Sum at Risk");
                break;
        }
    }

    /// <summary>
    /// Called by the back control and by Escape in Update.
    /// </summary>
    public void BackButton()
    {
        anim.Play("PlanB");
        // Invoke finds the method by its name string, so renaming DisableGameobject breaks the
        // call without a compile error. The delay is anim.clip's length in seconds.
        Invoke("DisableGameobject", anim.clip.length);
    }
    /// <summary>
    /// Run by Invoke after the delay; deactivating the object runs OnDisable, which is empty here.
    /// </summary>
    void DisableGameobject()
    {
        this.gameObject.SetActive(false);
    }
}
