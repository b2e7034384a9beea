/*
 * Drives the side menu, its panels, the popups and the saved-entry lists through Session console
 * commands, with "wait" steps standing in for the time the closing animations need. Some tests set
 * Application.internetReachability or PlayerPrefs values directly to choose a path. One test
 * shares a prefs file between two Sessions to prove what the first one saved. The log returned by
 * Session.Run is searched for ad, intent and URL lines.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The other screens' jobs J13 to J23: side menu, plan information, medical requirements, donate, exit,
/// share and rate, remembered entries, the name store, appliances, ads and popups.
/// </summary>
public class ScreenTests
{
    [Fact]
    public void SideMenuOpensEachPanelReturnsToTheMenuAndClosesAfterItsClip()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30);
        session.Run("tap NameAgePanel.NavigationButton");
        // Each button must show its own child panel; the field names are used as they stand,
        // including exist for the exit panel.
        foreach (var (button, field) in new[] { ("PlansButton", "plans"), ("MedicalRequirementButton", "medicalreq"), ("CareditButton", "caredit"),
            ("BonusButton", "bonus"), ("DonateUsButton", "donate"), ("ExitButton", "exist") })
        {
            session.Run("tap NavigationPanel." + button);
            Assert.True(session.Shown("NavigationPanel." + field), field);
        }
        // At 0.9 seconds after Menu, the side menu is still up over the main menu, while the form
        // and plan panels are already gone.
        session.Run("tap NavigationPanel.MenuButton", "wait 0.9");
        Assert.True(session.Shown("NavigationPanel") && session.Shown("MainPanel"));
        Assert.False(session.Shown("NameAgePanel") || session.Shown("EndowmentPlan"));
        // By 1.1 seconds in total, the side menu's closing has finished and it is hidden.
        session.Run("wait 0.2");
        Assert.False(session.Shown("NavigationPanel"));
    }

    /// <summary>
    /// Opens a plan detail from the information list to check that Escape does not close the list
    /// while a detail is open.
    /// </summary>
    [Fact]
    public void PlanInformationOpensEachDetailAndEscapeWaitsForItsBack()
    {
        using var session = new Session();
        // Escape with a detail open leaves both the list and the detail up even after two seconds.
        session.Run("tap NavigationPanel.PlansButton", "tap Plans.SadabaharPlaneDetail", "key Escape", "wait 2");
        Assert.True(session.Shown("Plans") && session.Shown("Plans.sada_Detail"));
        // Only the detail's own back button closes it; after that, Escape and 1.1 seconds hide the
        // list.
        session.Run("tap Plans.sada_Detail.PlanDetail.BackButton");
        Assert.False(session.Shown("Plans.sada_Detail"));
        session.Run("key Escape", "wait 1.1");
        Assert.False(session.Shown("Plans"));
    }

    /// <summary>
    /// Each row gives a sum band, an age band and the index in the tests array whose text must
    /// appear.
    /// </summary>
    [Theory]
    [InlineData("Up to 1,000,000", "41 to 45", 11)]
    [InlineData("Up to 500,000", "51 and over", 6)]
    [InlineData("Over 10,000,000", "36 to 40", 9)]
    [InlineData("Up to 10,000,000", "51 and over", 8)]
    public void MedicalRequirementsReadTheTestsForTheSumAndAgeBand(string sum, string age, int test)
    {
        using var session = new Session();
        session.Run("tap NavigationPanel.MedicalRequirementButton", "pick MedicalRequirements.sumAtRisk " + sum, "pick MedicalRequirements.ageRange " + age);
        var medical = Scene.named["MedicalRequirements"].GetComponent<MedicalRequirements>();
        // The text must match that array entry and be fully opaque.
        Assert.Equal(medical.tests[test], medical.requiredTests.text);
        Assert.Equal(1f, medical.requiredTests.color.a);
    }

    /// <summary>
    /// Reachability is set by hand before each ad tap, so the path taken depends only on it.
    /// </summary>
    [Fact]
    public void DonateThanksAfterAWatchedAdAndAsksForANetworkWithoutOne()
    {
        using var session = new Session();
        // With a network, a watched ad shows thanks and hides the support view.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        session.Run("tap NavigationPanel.DonateUsButton", "tap DonateUs.Ads");
        Assert.True(session.Shown("thanks") && !session.Shown("DonateUs.support"));
        // OK, Escape and reopening bring the support view back with thanks hidden.
        session.Run("tap thanks.OkBtn", "key Escape", "tap NavigationPanel.DonateUsButton");
        Assert.True(session.Shown("DonateUs.support") && !session.Shown("thanks"));
        // Reachability is restored straight after the tap so later steps and tests see a network
        // again.
        Application.internetReachability = NetworkReachability.NotReachable;
        session.Run("tap DonateUs.Ads");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.True(session.Shown("conect") && !session.Shown("thanks"));
    }

    /// <summary>
    /// Checks the exit dialog's timing: No and Escape close it only after a pause, while Yes quits
    /// at once.
    /// </summary>
    [Fact]
    public void ExitNoClosesAfterAPauseAndYesQuitsSavingThePrefs()
    {
        using var session = new Session();
        // After No and 0.2 seconds the dialog is still up, so its closing takes longer than that.
        session.Run("tap NavigationPanel.ExitButton", "tap Exit.ExitNoButton", "wait 0.2");
        Assert.True(session.Shown("Exit"));
        // A further 0.2 seconds lets it close before reopening; Escape with 0.4 seconds then hides
        // it.
        session.Run("wait 0.2", "tap NavigationPanel.ExitButton", "key Escape", "wait 0.4");
        Assert.False(session.Shown("Exit"));
        // Yes sets the engine's quit flag and leaves the prefs written to their file.
        session.Run("tap NavigationPanel.ExitButton", "tap Exit.ExitYesButton");
        Assert.True(Engine.quit);
        Assert.True(System.IO.File.Exists(PlayerPrefs.path));
    }

    /// <summary>
    /// Share is checked only through the logged Android intent calls for the subject, the
    /// store-link text and the chooser; Rate logs a market link.
    /// </summary>
    [Fact]
    public void ShareSendsTheLinkThroughAnAndroidChooserAndRateOpensTheStore()
    {
        using var session = new Session();
        string log = session.Run("tap NavigationPanel.OnAndroidTextSharingClick", "tap NavigationPanel.RateUs");
        Assert.Contains("putExtra(android.content.Intent.EXTRA_SUBJECT, ", log);
        Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=", log);
        Assert.Contains("startActivity(android.content.Intent.createChooser)", log);
        Assert.Contains("OpenURL: market://details?id=", log);
    }

    /// <summary>
    /// Checks that names and plan amounts survive a quit, by reading them back in a second Session.
    /// </summary>
    [Fact]
    public void NamesAmountsAndAgesAreRememberedNewestFirstAcrossRuns()
    {
        // One prefs file is shared by both sessions, so the second start reads what the first
        // saved on quit.
        string prefs = System.IO.Path.GetTempFileName();
        using (var first = new Session(prefs))
        {
            // Opening each list on an empty store must log no exception.
            string lists = first.Run("tap MainPanel.StartButton", "tap NameAgePanel.NewUI.ShowList");
            first.Apply("Child Education Plan", 30);
            lists += first.Run("tap ChildEducationPlan.NewUI1.ShowList", "tap ChildEducationPlan.NewUI2.ShowList");
            Assert.DoesNotContain("Exception", lists);
            // An empty name is typed last to show that blanks are not stored.
            first.Run("type MenuManager.policyHolder Bilal", "type MenuManager.policyHolder Sara", "type MenuManager.policyHolder ",
                "type ChildEducationPlan.sumAssure 50000", "type ChildEducationPlan.ichildAge 5", "quit");
        }
        using var second = new Session(prefs);
        second.Run("tap MainPanel.StartButton");
        var names = second.Get<TMPro.TMP_Dropdown>("NameAgePanel.nameList");
        // The two typed names appear in typing order, and the name field starts on the first of
        // them.
        Assert.Equal(new List<string> { "Bilal", "Sara" }, names.options.ConvertAll(o => o.text));
        Assert.Equal("Bilal", second.Get<TMPro.TMP_InputField>("MenuManager.policyHolder").text);
        // Picking the second name moves it to the front and into the name field.
        second.Run("pick NameAgePanel.nameList Sara");
        Assert.Equal("Sara", names.options[0].text);
        Assert.Equal("Sara", second.Get<TMPro.TMP_InputField>("MenuManager.policyHolder").text);
        second.Apply("Child Education Plan", 30);
        second.Run("tap ChildEducationPlan.NewUI1.ShowList", "tap ChildEducationPlan.NewUI2.ShowList");
        Assert.Equal("50000", second.Get<TMPro.TMP_InputField>("ChildEducationPlan.sumAssure").text);
        Assert.Equal("5", second.Get<TMPro.TMP_InputField>("ChildEducationPlan.ichildAge").text);
    }

    /// <summary>
    /// Checks the numbered keys Helper uses to save names and how loading merges them.
    /// </summary>
    [Fact]
    public void HelperStoresNamesUnderNumberedKeys()
    {
        using var session = new Session();
        // Each name is written under "Names" plus its index, so the second lands under Names1.
        Helper.SaveNames(new List<string> { "Ali", "Omar" });
        Assert.Equal("Omar", PlayerPrefs.GetString("Names1"));
        // With two names stored, loading over a one-item list gives that item followed by the
        // stored second name.
        new Helper().LoadNames(new List<string> { "Zain" });
        Assert.Equal(new List<string> { "Zain", "Omar" }, Helper.nameList);
        // Names returns the given list and stores its first entry under Names0.
        Assert.Equal(new[] { "Hina" }, new Helper().Names(new List<string> { "Hina" }));
        Assert.Equal("Hina", PlayerPrefs.GetString("Names0"));
    }

    /// <summary>
    /// Checks that picking an appliance fills its wattage choices and that Others asks for a typed
    /// name.
    /// </summary>
    [Fact]
    public void ApplianceScreensListTheWattagesOfTheChosenAppliance()
    {
        using var session = new Session();
        Assert.True(session.Shown("ApplianceMain"));
        // Picking Tube Lights leaves the main appliance screen and fills the power list with a
        // blank, two wattages and Other.
        session.Run("tap Controller.AddApplainceButton", "pick NamePanelController.aplainceName Tube Lights");
        Assert.False(session.Shown("ApplianceMain"));
        Assert.Equal(new List<string> { " ", "40", "60", "Other" }, session.Get<UnityEngine.UI.Dropdown>("NamePanelController.powerOfApplaince").options.ConvertAll(o => o.text));
        Assert.Equal(3, session.Get<UnityEngine.UI.Dropdown>("NamePanelController.typeOfApplaince").options.Count);
        // Others shows a free-text name field.
        session.Run("pick NamePanelController.aplainceName Others");
        Assert.True(session.Shown("NamePanelController.nameInput"));
        // Add then Vibrate logs a vibration and moves on to the names panel.
        Assert.Contains("Vibrate", session.Run("tap Controller.AddButton", "tap Controller.Vibrate"));
        Assert.True(session.Shown("Names") && !session.Shown("NamePanelController"));
    }

    /// <summary>
    /// Checks when banners and interstitials appear around the quote details, and that the Ads
    /// preference turns them off.
    /// </summary>
    [Fact]
    public void DetailsHideTheBannerShowAnInterstitialEveryOtherTimeAndAdsCanBeOff()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30);
        session.Run("type EndowmentPlan.sumAssure 100000", "tap EndowmentPlan.Calculate");
        // The first detail view destroys the banner and logs an interstitial.
        string first = session.Run("tap EndowmentOut.DetailButton");
        Assert.Contains("banner BANNER_AD_UNIT_ID destroyed", first);
        Assert.Contains("interstitial", first);
        // Closing the details brings a banner back.
        Assert.Contains("banner", session.Run("tap EndowmentOut.CloseButton"));
        session.Run("tap EndowmentPlan.Calculate");
        // The second detail view logs no interstitial, so they alternate.
        Assert.DoesNotContain("interstitial", session.Run("tap EndowmentOut.DetailButton"));
        // With Ads set to Off in prefs, no "Ad:" line is logged on the later screens.
        PlayerPrefs.SetString("Ads", "Off");
        Assert.DoesNotContain("Ad:", session.Run("tap EndowmentOut.CloseButton", "tap NavigationPanel.PlansButton", "tap Controller.AddApplainceButton"));
    }

    /// <summary>
    /// Checks how each quote popup closes, and that going back resets the payment mode.
    /// </summary>
    [Fact]
    public void PopupsCloseOnTheirButtonsEscapeOrTheirClip()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30);
        // An empty sum shows fill; after OK, a sum of 500 shows min instead.
        session.Run("tap EndowmentPlan.Calculate", "tap fill.FillOk", "type EndowmentPlan.sumAssure 500", "tap EndowmentPlan.Calculate");
        Assert.False(session.Shown("fill"));
        // Explain opens a web link, and Escape with 0.1 seconds closes min but leaves the plan.
        Assert.Contains("OpenURL: http://", session.Run("tap min.ExplainBtn"));
        session.Run("key Escape", "wait 0.1");
        Assert.False(session.Shown("min"));
        Assert.True(session.Shown("EndowmentPlan"));
        // Back and then Done reopen the plan with the payment mode reset to its first option.
        session.Run("pick EndowmentPlan.p_mod Monthly", "tap EndowmentPlan.BackButton", "tap MenuManager.doneButton");
        Assert.Equal(0, session.Get<TMPro.TMP_Dropdown>("EndowmentPlan.p_mod").value);
        // 31 April is refused, and the error hides itself within two seconds.
        session.Run("pick MenuManager.days 31", "pick MenuManager.months April", "tap MenuManager.doneButton");
        Assert.True(session.Shown("dateError"));
        session.Run("wait 2");
        Assert.False(session.Shown("dateError"));
    }
}
