/*
 * Each test opens a fresh Session, sets up a quote with Apply (a plan name, an age and optionally
 * a job), drives the panels with scripted steps, and checks panel visibility, widget text or
 * fields read through Scene.named. Expected premiums are rebuilt from the plans' own rate tables
 * read with Get<float[]>, so the tests check how a rate is picked and scaled rather than fixed
 * sums. A table is read at the quoted age minus 20 (15 for 35, 25 for 45) and multiplied by the
 * sum assured in thousands, and 100 is added.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The plans' jobs J6 to J8, J10 to J12: quotes, limits, riders and benefit details.
/// </summary>
public class PlanTests
{
    [Fact]
    public void EndowmentDetailsShowTheNdAndRiderLayouts()
    {
        using var session = new Session();
        // Entry 1 of the type dropdown is picked before Apply; the details later name it ND
        // Scheme.
        session.Run("tap NameAgePanel.TypeDropdown 1");
        session.Apply("Endowment Plan", 35);
        Assert.Single(session.Get<TMPro.TMP_Dropdown>("EndowmentPlan.p_mod").options);
        // A sum of 6000000 brings up the ndAmount panel instead of a quote.
        session.Run("type EndowmentPlan.sumAssure 6000000", "tap EndowmentPlan.Calculate");
        Assert.True(session.Shown("ndAmount"));
        Assert.False(session.Shown("EndowmentOut"));
        session.Run("tap ndAmount.GotItBtn", "type EndowmentPlan.sumAssure 100000", "tap EndowmentPlan.Calculate", "tap EndowmentOut.DetailButton");
        // At age 35 with a 100000 sum: premium = 100 × TenYear[15] + 100 + 100 × TenYearND[15].
        float nd = 100 * session.Get<float[]>("EndowmentRiders.TenYearND")[15];
        Assert.Equal("Rs. " + (100 * session.Get<float[]>("EndowmentPlan.TenYear")[15] + 100 + nd).ToString("f1") + "/_", session.Text("EndowmentOut.premium"));
        Assert.True(session.Shown("EndowmentOut.nd") && !session.Shown("EndowmentOut.death"));
        Assert.Equal("ND Scheme", session.Text("EndowmentOut.type"));

        // Back on type entry 0, the start is repeated without Apply and only ADB is ticked.
        session.Run("tap EndowmentOut.CloseButton", "tap MenuManager.Menu", "tap NameAgePanel.TypeDropdown 0", "tap MainPanel.StartButton",
            "tap MenuManager.doneButton", "type EndowmentPlan.sumAssure 100000", "tap EndowmentRiders.t_ADB", "tap EndowmentPlan.Calculate", "tap EndowmentOut.DetailButton");
        Assert.True(session.Shown("EndowmentOut.i_death") && !session.Shown("EndowmentOut.injury"));
        // ADB alone shows the accidental death row at twice the 100000 sum, and no injury row.
        Assert.Equal("Rs. 200000.0/- *", session.Text("EndowmentOut.i_deathT"));
        session.Run("tap EndowmentOut.CloseButton", "tap EndowmentRiders.t_ADB", "tap EndowmentRiders.t_AIB", "tap EndowmentRiders.addFib",
            "tap EndowmentPlan.Calculate", "tap EndowmentOut.DetailButton");
        Assert.True(session.Shown("EndowmentOut.injury") && session.Shown("EndowmentOut.fIB"));
        // With AIB and FIB instead, natural death stays at the sum and FIB is a tenth of it.
        Assert.Equal("Rs. 100000.0/- *", session.Text("EndowmentOut.n_deathT"));
        Assert.Equal("Rs.10000.0/-", session.Text("EndowmentOut.fibT"));
        // Choosing sup.3 raises accidental death to three times the sum.
        session.Run("tap EndowmentOut.CloseButton", "tap EndowmentPlan.sup.3", "tap EndowmentPlan.Calculate", "tap EndowmentOut.DetailButton");
        Assert.Equal("Rs. 300000.0/- *", session.Text("EndowmentOut.i_deathT"));
    }

    [Fact]
    public void ShadAbadQuotesWithinSeventyAndPaysFiveOrFourTimesOnAccidentalDeath()
    {
        using var session = new Session();
        session.Apply("Shadabad Plan", 45);
        session.Run("type ShadAbadPlan.sumAssure 300000", "pick ShadAbadPlan.years 25 Years", "tap ShadAbadPlan.Calculate");
        // At a 300000 sum the expected rate is half a unit below TewentyFiveYear[25]: 300 × (rate
        // − 0.5) + 100.
        Assert.Equal("Rs. " + (300 * (session.Get<float[]>("ShadAbadPlan.TewentyFiveYear")[25] - 0.5f) + 100).ToString("f1") + " /-", session.Text("ShadAbadPlan.installmentOut"));
        session.Run("pick ShadAbadPlan.mode Quaterly", "tap ShadAbadPlan.SupplementaryPlansButton", "tap ShadAbadRiders.t_AIB", "tap ShadAbadRiders.t_ADB", "tap ShadAbadPlan.Calculate", "tap ShadAbadOut.DetailButton");
        // AIB with ADB pays 1500000, five times the sum, and the mode row reads Annual although
        // Quaterly was picked.
        Assert.Equal("Rs. 1500000.0/- *", session.Text("ShadAbadOut.i_deathT"));
        Assert.Equal("Annual", session.Text("ShadAbadOut.mode"));
        session.Run("tap ShadAbadOut.CloseButton", "tap ShadAbadRiders.t_AIB", "tap ShadAbadPlan.Calculate", "tap ShadAbadOut.DetailButton");
        // With ADB alone the row drops to four times the sum, 1200000, and the injury row hides.
        Assert.Equal("Rs. 1200000.0/- *", session.Text("ShadAbadOut.i_deathT"));
        Assert.False(session.Shown("ShadAbadOut.injury"));

        session.Run("tap ShadAbadOut.CloseButton");
        // At 50 the same 25-year term must give error and no output, where 45 quoted.
        session.Apply("Shadabad Plan", 50);
        session.Run("pick ShadAbadPlan.years 25 Years", "tap ShadAbadPlan.Calculate");
        Assert.True(session.Shown("error"));
        Assert.False(session.Shown("ShadAbadOut"));
    }

    [Fact]
    public void SadabaharPricesAboveFourMillionAtRateBWithinSeventyFive()
    {
        using var session = new Session();
        session.Apply("Sadabahar Plan", 40);
        session.Run("type SadaBaharPlan.sumAssure 5000000", "pick SadaBaharPlan.years 12 Years", "tap SadaBaharPlan.Calculate");
        // Age 40 reads index 20, and both rates are taken half a unit below the table values.
        float a = session.Get<float[]>("SadaBaharPlan.TewlveYear_A")[20] - 0.5f, b = session.Get<float[]>("SadaBaharPlan.TewlveYear_B")[20] - 0.5f;
        // The 5000000 sum is priced as 4000 thousands at table A and the other 1000 at table B,
        // plus 100.
        Assert.Equal("Rs. " + (a * 4000 + b * 1000 + 100).ToString("f1") + "/_", session.Text("SadaBaharPlan.installmentOut"));
        session.Run("type SadaBaharPlan.sumAssure 200000", "tap SadaBaharPlan.Calculate", "tap SadabaharOut.DetailButton");
        // At 200000 the full table A rate applies: 200 × A[20] + 100.
        Assert.Equal("Rs. " + (200 * (a + 0.5f) + 100).ToString("f1") + "/_", session.Text("SadabaharOut.premium"));
        // The payouts are 20%, 20% and 60% of 200000 after 4, 8 and 12 years, and accidental death
        // pays twice the sum.
        Assert.Equal("Rs. 40000/- after 4 Years.", session.Text("SadabaharOut.f_pay"));
        Assert.Equal("Rs. 40000/- after 8 Years.", session.Text("SadabaharOut.s_pay"));
        Assert.Equal("Rs. " + 200000 * 0.6f + "/- after 12 Years.", session.Text("SadabaharOut.t_pay"));
        Assert.Equal("Rs. 400000.0/- *", session.Text("SadabaharOut.i_deathT"));
        // AIB is ticked and quoted, then unticked and quoted again, so the injury and two-part
        // rows must hide once AIB is gone.
        session.Run("tap SadabaharOut.CloseButton", "tap SadaBaharPlan.SupplementaryPlansButton", "tap SadaBaharRiders.t_AIB", "tap SadaBaharPlan.Calculate",
            "tap SadabaharOut.DetailButton", "tap SadabaharOut.CloseButton", "tap SadaBaharRiders.t_AIB", "tap SadaBaharPlan.Calculate", "tap SadabaharOut.DetailButton");
        Assert.False(session.Shown("SadabaharOut.injury") || session.Shown("SadabaharOut.twoPart"));

        session.Run("tap SadabaharOut.CloseButton");
        // At 58 a 21-year term must give error, where 40 with 12 years quoted.
        session.Apply("Sadabahar Plan", 58);
        session.Run("pick SadaBaharPlan.years 21 Years", "tap SadaBaharPlan.Calculate");
        Assert.True(session.Shown("error"));
    }

    [Fact]
    public void ChildProtectionQuotesWithinSixtyFiveAndListsTheStipendAndYearlyRows()
    {
        using var session = new Session();
        session.Apply("Child Protection Plan", 45);
        // At 45 a 21-year term must give error, while the 14-year term below quotes.
        session.Run("type ChildProtectionPlan.ichildAge 4", "type ChildProtectionPlan.sumAssure 200000", "pick ChildProtectionPlan.years 21 Years",
            "tap ChildProtectionPlan.Calculate");
        Assert.True(session.Shown("error"));
        session.Run("tap error.GotItBtn", "pick ChildProtectionPlan.years 14 Years", "tap ChildProtectionPlan.Calculate", "tap ChildProtectionOut.DetailButton");
        // Index 25 for age 45, times 200 for the 200000 sum, plus 100, with no half-unit cut at
        // this sum.
        Assert.Equal("Rs. " + (200 * session.Get<float[]>("ChildProtectionPlan.FourteenYear")[25] + 100).ToString("f1") + "/-", session.Text("ChildProtectionOut.premium"));
        // The stipend is a tenth of the sum; year 5 pays half with half the bonuses, and year 10
        // the full sum with all bonuses.
        Assert.Equal("Rs. 20000.0/-", session.Text("ChildProtectionOut.stipen"));
        Assert.Equal("Rs. 100000/-\n +50% Bonuses.", session.Text("ChildProtectionOut.year5"));
        Assert.Equal("Rs. 200000/-\n +All Bonuses.", session.Text("ChildProtectionOut.year10"));
        // Typing 16 brings up childError without a Calculate.
        session.Run("type ChildProtectionPlan.ichildAge 16");
        Assert.True(session.Shown("childError"));
    }

    [Fact]
    public void ChildProtectionQuotesOnlyATermOfTheListForTheChildsCurrentAge()
    {
        using var session = new Session();
        session.Apply("Child Protection Plan", 35);
        session.Run("type ChildProtectionPlan.ichildAge 4", "type ChildProtectionPlan.sumAssure 350000", "tap ChildProtectionPlan.Calculate");
        Assert.True(session.Shown("fill") && !session.Shown("ChildProtectionOut"));
        // A 21-year term quotes for a child of 4, but after the age becomes 10 the same pick must
        // ask for a term again.
        session.Run("tap fill.FillOk", "pick ChildProtectionPlan.years 21 Years", "tap ChildProtectionPlan.Calculate", "tap ChildProtectionOut.CloseButton",
            "type ChildProtectionPlan.ichildAge 10", "tap ChildProtectionPlan.Calculate");
        Assert.True(session.Shown("fill") && !session.Shown("ChildProtectionOut"));
        session.Run("tap fill.FillOk", "pick ChildProtectionPlan.years 15 Years", "tap ChildProtectionPlan.Calculate");
        // The 350000 sum takes the rate half a unit below FifteenYear[15].
        Assert.Equal("Rs. " + (350 * (session.Get<float[]>("ChildProtectionPlan.FifteenYear")[15] - 0.5f) + 100).ToString("f1") + "/-", session.Text("ChildProtectionPlan.installmentOut"));
    }

    [Fact]
    public void ChildEducationAsksForATermAndOffersThoseOfAPickedRememberedAge()
    {
        using var session = new Session();
        session.Apply("Child Education Plan", 35);
        session.Run("type ChildEducationPlan.sumAssure 200000", "type ChildEducationPlan.ichildAge 10", "tap ChildEducationPlan.Calculate");
        Assert.True(session.Shown("fill") && !session.Shown("ChildEducationOut"));
        // Age 12 is typed, yet picking 10 from the remembered-age list must fill the term list
        // with 11 and 15 years after its placeholder.
        session.Run("tap fill.FillOk", "type ChildEducationPlan.ichildAge 12", "tap ChildEducationPlan.NewUI2.ShowList", "pick ChildEducationPlan.NewUI2.ageList 10");
        Assert.Equal(new[] { "Select Term", "11 Years", "15 Years" }, session.Get<TMPro.TMP_Dropdown>("ChildEducationPlan.years").options.ConvertAll(o => o.text));
    }

    [Fact]
    public void JeevansathiQuotesAtTheCouplesTableAge()
    {
        using var session = new Session();
        session.Apply("Jeevansathi Plan", 40);
        session.Run("type JeevanSathiPlan.sumAssure 100000", "tap JeevanSathiPlan.Calculate");
        Assert.True(session.Shown("fill"));
        // The partner's birth is 36 years back, with the day capped at 28 so that every month has
        // it.
        var birth = DateTime.Today.AddYears(-36);
        session.Run("pick JeevanSathiPlan.days " + Math.Min(birth.Day, 28), "pick JeevanSathiPlan.months " + birth.Month,
            "pick JeevanSathiPlan.yearr " + birth.Year, "tap JeevanSathiPlan.Calculate", "tap JeevansathiOut.DetailButton");
        // The quoted age is 38, neither the holder's 40 nor the partner's 36, and the premium
        // reads TenYear at 38 − 20 = 18.
        Assert.Equal(38, Scene.named["JeevanSathiPlan"].GetComponent<JeevanSathiPlan>().t_Age);
        Assert.Equal("Rs. " + (100 * session.Get<float[]>("JeevanSathiPlan.TenYear")[18] + 100).ToString("f1") + " /_", session.Text("JeevansathiOut.premium"));
        // Survival pays the 100000 sum to the second life.
        Assert.Equal("Rs. 100000.0/- * to second life.", session.Text("JeevansathiOut.s_sur"));
    }

    [Fact]
    public void RidersNeedASumArePricedByJobAndExcludeEachOther()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30, job: "Salesman");
        // Ticking riders before a sum is entered must show enterSA and leave the toggle off.
        session.Run("tap EndowmentPlan.addsup");
        Assert.True(session.Shown("enterSA"));
        Assert.False(session.Get<UnityEngine.UI.Toggle>("EndowmentPlan.addsup").isOn);
        session.Run("tap enterSA.GotItBtn", "type EndowmentPlan.sumAssure 50000", "tap EndowmentPlan.addsup", "tap EndowmentRiders.t_AIB", "tap EndowmentRiders.t_ADB");
        var riders = Scene.named["EndowmentRiders"].GetComponent<SupplementaryPlans>();
        // For a Salesman, AIB costs 300 on 50000, which is 6 per thousand; ticking ADB after it
        // must leave ADB off.
        Assert.Equal(300f, riders.amountAIB);
        Assert.False(riders.ADB);
        session.Run("tap EndowmentRiders.t_AIB", "tap EndowmentRiders.t_ADB", "tap EndowmentRiders.addFib", "pick EndowmentRiders.FIB_Page 30%", "tap EndowmentPlan.sup.3");
        // After swapping to ADB, adding FIB at 30% and choosing sup.3, ADB costs 125 (2.5 per
        // thousand) and AIB nothing.
        Assert.Equal(125f, riders.amountADB);
        Assert.Equal(0f, riders.amountAIB);
        // FIB is 3 × TenYearFIB[10] × 50 and TIR is TenYearTIR[10] × 50, where index 10 is age 30
        // and 50 is the sum in thousands.
        Assert.Equal(3f * riders.TenYearFIB[10] * 50, riders.amountFIB, 3);
        Assert.Equal(riders.TenYearTIR[10] * 50, riders.amountTIR, 3);
        // Unticking FIB must zero its amount and hide its percentage dropdown.
        session.Run("tap EndowmentRiders.addFib");
        Assert.Equal(0f, riders.amountFIB);
        Assert.False(session.Shown("EndowmentRiders.fibdrop"));
        session.Run("tap EndowmentRiders.BackButton", "wait 1");
        Assert.False(session.Shown("EndowmentRiders"));
    }

    [Fact]
    public void ChildEducationShowsItsRidersSheetWhichAsksForASumAndAddsTheAibAmount()
    {
        using var session = new Session();
        session.Apply("Child Education Plan", 30, job: "Salesman");
        session.Run("tap ChildEducationPlan.addsup");
        Assert.True(session.Shown("enterSA"));
        session.Run("tap enterSA.GotItBtn", "type ChildEducationPlan.ichildAge 5", "pick ChildEducationPlan.years 16 Years",
            "type ChildEducationPlan.sumAssure 100000", "tap ChildEducationPlan.Calculate");
        var premium = session.Text("ChildEducationPlan.installmentOut");
        session.Run("tap ChildEducationPlan.addsup", "tap ChildEducationRiders.t_AIB", "tap ChildEducationPlan.Calculate");
        // AIB on 100000 is 600, and the new quote must be the earlier figure plus 600.
        Assert.Equal(600f, Scene.named["ChildEducationRiders"].GetComponent<SupplementaryPlans>().amountAIB);
        Assert.Equal("Rs." + (float.Parse(premium[3..^3]) + 600).ToString("f1") + "/_", session.Text("ChildEducationPlan.installmentOut"));
    }

    [Fact]
    public void ASoldierIsOfferedNeitherAibNorAdb()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30, job: "Soldier");
        session.Run("type EndowmentPlan.sumAssure 50000", "tap EndowmentPlan.addsup", "tap EndowmentRiders.t_AIB");
        // For a Soldier the plan's AIB and ADB rows stay hidden, and tapping AIB leaves it off.
        Assert.False(session.Shown("EndowmentPlan.aib") || session.Shown("EndowmentPlan.adb"));
        Assert.False(session.Get<UnityEngine.UI.Toggle>("EndowmentRiders.t_AIB").isOn);
    }

    [Fact]
    public void ANormalQuoteAfterAnNdQuoteCarriesNoNdChargeAndOffersTheRiders()
    {
        using var session = new Session();
        session.Run("tap NameAgePanel.TypeDropdown 1");
        session.Apply("Endowment Plan", 35);
        // An ND quote comes first, so the normal quote at the same sum must hold only 200 ×
        // TenYear[15] + 100.
        session.Run("type EndowmentPlan.sumAssure 200000", "tap EndowmentPlan.Calculate", "tap EndowmentOut.CloseButton", "tap EndowmentPlan.BackButton",
            "tap NameAgePanel.TypeDropdown 0", "tap MenuManager.doneButton", "type EndowmentPlan.sumAssure 200000", "tap EndowmentPlan.Calculate");
        Assert.Equal("Rs. " + (200 * session.Get<float[]>("EndowmentPlan.TenYear")[15] + 100).ToString("f1") + "/_", session.Text("EndowmentPlan.installmentOut"));
        Assert.True(session.Shown("EndowmentRiders.supp"));
    }

    [Fact]
    public void ASoldierAfterAnotherJobInOneRunCanTickNeitherAibNorAHiddenAdb()
    {
        using var session = new Session();
        session.Apply("Endowment Plan", 30);
        session.Run("tap EndowmentPlan.BackButton");
        // The first Apply uses the default job and the second a Soldier, and then AIB and ADB taps
        // must both leave their toggles off.
        session.Apply("Endowment Plan", 30, job: "Soldier");
        session.Run("type EndowmentPlan.sumAssure 50000", "tap EndowmentRiders.t_AIB");
        Assert.False(session.Get<UnityEngine.UI.Toggle>("EndowmentRiders.t_AIB").isOn);
        session.Run("tap EndowmentPlan.addsup", "tap EndowmentRiders.t_ADB");
        Assert.False(session.Get<UnityEngine.UI.Toggle>("EndowmentRiders.t_ADB").isOn);
    }
}
