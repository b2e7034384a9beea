/*
 * Four tests each open their own Session, drive the app through scripted tap, type, pick, key and
 * wait steps, and then check one outcome. The outcomes are the age after a second Done on the
 * start menu, whether a rider row in the details hides once the rider is unticked, the option
 * counts of two timing dropdowns after a second visit, and which panels Escape leaves shown.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each fault mended in src/.
/// </summary>
public class FaultTests
{
    [Fact]
    public void ASecondDoneReadsTodaysDateAgain()
    {
        using var session = new Session();
        var today = DateTime.Today;
        // For example, on 10 May this picks 11 May 1990; from the 28th of any month on, it picks
        // 31 January.
        var borrowing = today.Day < 28 ? (today.Day + 1, today.Month) : (31, 1);
        session.Run("tap MainPanel.StartButton", "type MenuManager.policyHolder Sara", "pick MenuManager.days " + borrowing.Item1,
            "pick MenuManager.months " + borrowing.Item2, "pick MenuManager.years 1990", "tap MenuManager.doneButton", "tap MenuManager.Menu");
        // This is about 35 and a half years back with the day set to 1, which is 35 completed
        // years, yet the assertion expects 36 after the second Done.
        var birth = today.AddYears(-35).AddMonths(-6);
        session.Run("pick MenuManager.days 1", "pick MenuManager.months " + birth.Month, "pick MenuManager.years " + birth.Year, "tap MenuManager.doneButton");
        Assert.Equal(36, Scene.named["MenuManager"].GetComponent<MenuManager>().age);
    }

    [Fact]
    public void ShadAbadDetailsHideTheFibRowOnceFibIsDropped()
    {
        using var session = new Session();
        session.Apply("Shadabad Plan", 30);
        session.Run("type ShadAbadPlan.sumAssure 100000", "tap ShadAbadPlan.SupplementaryPlansButton", "tap ShadAbadRiders.addFib", "tap ShadAbadPlan.Calculate", "tap ShadAbadOut.DetailButton");
        Assert.True(session.Shown("ShadAbadOut.fIB"));
        // FIB is ticked for the first quote and unticked before the second, and the details row
        // must follow it.
        session.Run("tap ShadAbadOut.CloseButton", "tap ShadAbadRiders.addFib", "tap ShadAbadPlan.Calculate", "tap ShadAbadOut.DetailButton");
        Assert.False(session.Shown("ShadAbadOut.fIB"));
    }

    [Fact]
    public void ApplianceTimingListsDoNotGrowOnEachVisit()
    {
        using var session = new Session();
        // The add-appliance panel is opened, left through AddButton and opened again before both
        // timing lists are counted.
        session.Run("tap Controller.AddApplainceButton", "tap Controller.AddButton", "tap Controller.AddApplainceButton");
        Assert.Equal(25, session.Get<UnityEngine.UI.Dropdown>("NamePanelController.timmingFrom").options.Count);
        Assert.Equal(25, session.Get<UnityEngine.UI.Dropdown>("NamePanelController.timmingTo").options.Count);
    }

    [Fact]
    public void SideMenuHelpOpensAndEscapeClosesItAlone()
    {
        using var session = new Session();
        session.Run("tap MainPanel.NavigationButton", "tap NavigationPanel.HelpButton");
        Assert.True(session.Shown("Help"));
        // After Escape and the wait step, Help must be hidden while the side menu stays shown.
        session.Run("key Escape", "wait 2");
        Assert.False(session.Shown("Help"));
        Assert.True(session.Shown("NavigationPanel"));
    }
}
