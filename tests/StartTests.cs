/*
 * Drives the program from the splash screen through the form to the two quote panels, using
 * Session console commands and "wait" steps to let timed changes happen. Assertions read which
 * panels are shown, dropdown options, input and label text, and arrays on the plan components. The
 * quote tests rebuild the expected installment from those arrays, so they check the arithmetic
 * rather than fixed amounts.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs that the start proves: J1 to J5 and J9, each driven through the console.
/// </summary>
public class StartTests
{
    /// <summary>
    /// Checks the splash timing: the logo spins first, then the main menu appears and the ads are
    /// logged.
    /// </summary>
    [Fact]
    public void SplashShowsTheSpinningLogoThenTheMainMenuWithItsAds()
    {
        using var session = new Session();
        // After four seconds the logo is still up and has turned about its y axis.
        session.Run("wait 4");
        Assert.True(session.Shown("Logo"));
        Assert.NotEqual(0f, Scene.named["Logo"].transform.eulerAngles.y);
        // By eight seconds the main menu has replaced the splash, and both a banner and an
        // interstitial are logged.
        string log = session.Run("wait 4");
        Assert.True(session.Shown("MainPanel"));
        Assert.False(session.Shown("Welcome") || session.Shown("Logo"));
        Assert.Contains("Ad: banner", log);
        Assert.Contains("Ad: interstitial", log);
    }

    /// <summary>
    /// Checks where Escape leads from the main menu and from the form.
    /// </summary>
    [Fact]
    public void MainMenuStartsTheFormAndEscapeOpensTheSideMenuOrLeavesTheForm()
    {
        using var session = new Session();
        // Seven seconds let the splash pass before Escape opens the side menu.
        session.Run("wait 7", "key Escape", "wait 2");
        Assert.True(session.Shown("NavigationPanel"));
        // On the form, Escape goes back to the main menu without opening the side menu.
        session.Run("tap NavigationPanel.CloseButton", "wait 2", "tap MainPanel.StartButton", "key Escape", "wait 2");
        Assert.True(session.Shown("MainPanel"));
        Assert.False(session.Shown("NameAgePanel") || session.Shown("NavigationPanel"));
    }

    /// <summary>
    /// Checks the form's choices, the saved job and the colour of the name field's underline.
    /// </summary>
    [Fact]
    public void FormChoicesNarrowThePlansRecordTheJobAndColourTheField()
    {
        using var session = new Session();
        // Category B leaves a single plan option, the job is saved under Job, and focusing the
        // field turns its underline to the active colour.
        session.Run("tap MainPanel.StartButton", "pick NameAgePanel.cat_drop Category B", "pick NameAgePanel.prof_drop Salesman",
            "type MenuManager.policyHolder Omar", "tap NameAgePanel.ActiveField");
        Assert.Single(session.Get<TMPro.TMP_Dropdown>("NameAgePanel.plan_drop").options);
        Assert.Equal("Salesman", PlayerPrefs.GetString("Job"));
        var inputs = Scene.named["NameAgePanel"].GetComponent<InputManagerS>();
        Assert.Equal(inputs.activeColor, inputs.line.color);
        // Clearing the text and leaving the field empty restores the underline's other colour.
        session.Run("tap NameAgePanel.ClearText", "tap NameAgePanel.EmptyField");
        Assert.Equal("", session.Get<TMPro.TMP_InputField>("MenuManager.policyHolder").text);
        Assert.NotEqual(inputs.activeColor, inputs.line.color);
    }

    /// <summary>
    /// Checks that Done needs a full birth date and then opens the chosen plan.
    /// </summary>
    [Fact]
    public void DoneWorksOutTheInsuranceAgeAndOpensTheChosenPlan()
    {
        using var session = new Session();
        // With only a day and month picked, Done does not open the plan.
        session.Run("tap MainPanel.StartButton", "pick MenuManager.days 5", "pick MenuManager.months May", "tap MenuManager.doneButton");
        Assert.False(session.Shown("EndowmentPlan"));
        // A woman of 40 is rated 38, while the plan panel shows her true age and the "Miss" title.
        session.Apply("Sadabahar Plan", 40, "Female");
        Assert.True(session.Shown("SadaBaharPlan"));
        Assert.Equal(38, Scene.named["MenuManager"].GetComponent<MenuManager>().age);
        Assert.Equal("Miss Sara", session.Text("SadaBaharPlan.name"));
        Assert.Equal("40 Years Old", session.Text("SadaBaharPlan.age_t"));
    }

    /// <summary>
    /// Checks the popups for a missing or small sum, then the quote amounts and the detail view.
    /// </summary>
    [Fact]
    public void EndowmentQuoteIsPointsTimesTheRatePlusAHundredSharedByMode()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 35);
        Assert.Equal(new[] { "10 Years", "15 Years", "20 Years", "25 Years" }, session.Get<TMPro.TMP_Dropdown>("EndowmentPlan.years").options.ConvertAll(o => o.text));
        // An empty sum shows fill, and 5000 then shows min.
        session.Run("tap EndowmentPlan.Calculate");
        Assert.True(session.Shown("fill"));
        // These steps clear the fill popup and set a sum of 5000, which brings up min.
        session.Run("tap fill.FillOk", "type EndowmentPlan.sumAssure 5000", "tap EndowmentPlan.Calculate");
        Assert.True(session.Shown("min"));
        session.Run("tap min.GotItBtn", "type EndowmentPlan.sumAssure 100000", "tap EndowmentPlan.Calculate");
        // The multiplier of 100 matches the sum of 100000 counted in thousands, times the TenYear
        // rate at index 15, plus 100; the panel shows this with one decimal and a "/_" ending.
        float installment = 100 * session.Get<float[]>("EndowmentPlan.TenYear")[15] + 100;
        Assert.True(session.Shown("EndowmentOut"));
        Assert.Equal("Rs. " + installment.ToString("f1") + "/_", session.Text("EndowmentPlan.installmentOut"));
        // With Monthly picked, the detail premium is 0.09 of the annual installment, and the death
        // benefit shows the sum followed by an asterisk.
        session.Run("pick EndowmentPlan.p_mod Monthly", "tap EndowmentOut.DetailButton");
        Assert.Equal("Rs. " + (0.09f * installment) + "/-", session.Text("EndowmentOut.premium"));
        Assert.True(session.Shown("EndowmentOut.death"));
        Assert.Equal("Rs. 100000.0/- *", session.Text("EndowmentOut.deathT"));
        // A new calculation brings the mode shown back to Annual.
        session.Run("tap EndowmentOut.CloseButton", "type EndowmentPlan.sumAssure 200000", "tap EndowmentPlan.Calculate", "tap EndowmentOut.DetailButton");
        Assert.Equal("Annual", session.Text("EndowmentOut.mode"));
    }

    /// <summary>
    /// Checks that the child's age sets the terms on offer and that the quote uses the chosen
    /// term's rates.
    /// </summary>
    [Fact]
    public void ChildEducationQuoteTakesTheTermOfferedForTheChildsAge()
    {
        using var session = new Session();
        session.Apply("Child Education Plan", 30);
        // A child of 3 is offered four terms.
        session.Run("type ChildEducationPlan.ichildAge 3");
        Assert.Equal(4, session.Get<TMPro.TMP_Dropdown>("ChildEducationPlan.years").options.Count);
        session.Run("type ChildEducationPlan.sumAssure 200000", "pick ChildEducationPlan.years 18 Years", "tap ChildEducationPlan.Calculate");
        Assert.True(session.Shown("ChildEducationOut"));
        // The multiplier of 200 matches the sum of 200000 counted in thousands, times the
        // EighteenYearF rate at index 10, plus 100; this panel writes "Rs." with no space.
        float installment = 200 * session.Get<float[]>("ChildEducationPlan.EighteenYearF")[10] + 100;
        Assert.Equal("Rs." + installment.ToString("f1") + "/_", session.Text("ChildEducationPlan.installmentOut"));
        // The total is checked as a fixed figure, 650000 with one decimal.
        Assert.Equal("Rs.650000.0/_", session.Text("ChildEducationPlan.totalOut"));
    }
}
