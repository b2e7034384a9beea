/*
 * Each test starts its own Session and drives the form through console commands, either step by
 * step with Born or in one call with Session.Apply. It then reads which panels are shown, how many
 * dropdown options there are, or fields on the scene's MenuManager and plan components. Every
 * Session uses a fresh prefs file, so no test sees another's saved entries.
 */
using System;
using Xunit;

/// <summary>
/// The rules the jobs rest on: date checks, age rounding, the women's reduction, plan age limits, terms by
/// age, payment-mode shares and the Jeevansathi table age.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Looks the component up in the scene's named-object table on each call, so the age and name
    /// fields are read after Done has set them.
    /// </summary>
    static MenuManager Menu()
    {
        return Scene.named["MenuManager"].GetComponent<MenuManager>();
    }

    /// <summary>
    /// Unlike Session.Apply, this picks no gender, job or plan and passes the day unchanged, so
    /// impossible dates such as 30 February reach the date check.
    /// </summary>
    static void Born(Session session, int day, int month, int year)
    {
        session.Run("tap MainPanel.StartButton", "type MenuManager.policyHolder Hina", "pick MenuManager.days " + day,
            "pick MenuManager.months " + month, "pick MenuManager.years " + year, "tap MenuManager.doneButton");
    }

    /// <summary>
    /// Of these rows, 29 February 1991, 30 February 1992 and 31 September do not exist, while 29
    /// February 1992 falls in a leap year and so opens the plan panel.
    /// </summary>
    [Theory]
    [InlineData(29, 2, 1991, true)]
    [InlineData(30, 2, 1992, true)]
    [InlineData(31, 9, 1990, true)]
    [InlineData(29, 2, 1992, false)]
    public void DatesOfBirthAreChecked(int day, int month, int year, bool refused)
    {
        using var session = new Session();
        Born(session, day, month, year);
        Assert.Equal(refused, session.Shown("dateError"));
        Assert.Equal(!refused, session.Shown("EndowmentPlan"));
    }

    [Fact]
    public void AnAgeUnderTwentyIsRefused()
    {
        using var session = new Session();
        // A birth on 1 January eighteen calendar years back gives 18, or 19 once six months have
        // passed, which is under twenty either way.
        Born(session, 1, 1, DateTime.Today.Year - 18);
        Assert.True(session.Shown("dateError"));
        Assert.False(session.Shown("EndowmentPlan"));
    }

    /// <summary>
    /// The birth is set 30 years plus the given months before today: five months past stays 30 and
    /// six months rounds up to 31.
    /// </summary>
    [Theory]
    [InlineData(5, 30)]
    [InlineData(6, 31)]
    public void SixMonthsPastABirthdayCountAsTheNextYear(int monthsPast, int age)
    {
        using var session = new Session();
        // The day is forced to 1, so the months past are counted from the first of the birth
        // month.
        var birth = DateTime.Today.AddYears(-30).AddMonths(-monthsPast);
        Born(session, 1, birth.Month, birth.Year);
        Assert.Equal(age, Menu().age);
    }

    /// <summary>
    /// A man of 30 stays 30 and a woman of 30 is rated 28, but a woman of 21 would be 19 and is
    /// held at 20. The true age stays in ageF, and the name gains a title chosen by gender.
    /// </summary>
    [Theory]
    [InlineData("Male", 30, 30)]
    [InlineData("Female", 30, 28)]
    [InlineData("Female", 21, 20)]
    public void WomenAreRatedTwoYearsYoungerButNotUnderTwenty(string gender, int age, int rated)
    {
        using var session = new Session();
        session.Apply("Endowment Plan", age, gender);
        Assert.Equal(rated, Menu().age);
        Assert.Equal(age, Menu().ageF);
        Assert.Equal((gender == "Male" ? "Mr." : "Miss") + " Sara", Menu().nameAge);
    }

    /// <summary>
    /// A woman of 62 is accepted where a man of 61 is refused, which is consistent with the limit
    /// being checked on the two-years-younger rated age.
    /// </summary>
    [Theory]
    [InlineData("Endowment Plan", 65, "Male", "EndowmentPlan")]
    [InlineData("Endowment Plan", 66, "Male", null)]
    [InlineData("Shadabad Plan", 61, "Male", null)]
    [InlineData("Shadabad Plan", 62, "Female", "ShadAbadPlan")]
    public void PlansRefuseAgesPastTheirLimit(string plan, int age, string gender, string opened)
    {
        using var session = new Session();
        session.Apply(plan, age, gender);
        Assert.Equal(opened == null, session.Shown("dateError"));
        // When no panel is expected, the right side is false without resolving a null path, so
        // only the date error decides the row.
        Assert.Equal(opened != null, opened != null && session.Shown(opened));
    }

    /// <summary>
    /// The terms are counted as options in the plan's years dropdown.
    /// </summary>
    [Theory]
    [InlineData(45, 4)]
    [InlineData(46, 3)]
    [InlineData(50, 2)]
    [InlineData(55, 1)]
    public void OlderClientsAreOfferedFewerTerms(int age, int terms)
    {
        using var session = new Session();
        session.Apply("Endowment Plan", age);
        Assert.Equal(terms, session.Get<TMPro.TMP_Dropdown>("EndowmentPlan.years").options.Count);
    }

    /// <summary>
    /// Each share is the fraction of the stored annual installment shown for that mode.
    /// </summary>
    [Theory]
    [InlineData("Annual", 1f)]
    [InlineData("Six Month", 0.52f)]
    [InlineData("Quaterly", 0.27f)]
    public void PaymentModesShowTheirShareOfTheAnnualPremium(string mode, float share)
    {
        using var session = new Session();
        session.Apply("Sadabahar Plan", 30);
        // Monthly is picked before the tested mode, so the tested mode is always a change from
        // another value.
        session.Run("type SadaBaharPlan.sumAssure 100000", "tap SadaBaharPlan.Calculate", "pick SadaBaharPlan.mode Monthly", "pick SadaBaharPlan.mode " + mode);
        float installment = Scene.named["SadaBaharPlan"].GetComponent<SadaBaharPlan>().installment;
        // Annual shows the installment unchanged; the other modes show share times installment,
        // formatted by float ToString between "Rs. " and "/-".
        Assert.Equal("Rs. " + (share == 1f ? installment : share * installment) + "/-", session.Text("SadaBaharPlan.installmentOut"));
    }

    /// <summary>
    /// For example, 40 with a spouse of 45 gives 42, and 60 with a spouse of 35 gives 53.
    /// </summary>
    [Theory]
    [InlineData(40, 42, 40)]
    [InlineData(40, 45, 42)]
    [InlineData(30, 52, 44)]
    [InlineData(60, 35, 53)]
    public void JeevansathiTableAgeStepsDownByTheCouplesAgeGap(int age, int spouse, int tableAge)
    {
        using var session = new Session();
        session.Apply("Jeevansathi Plan", age);
        var birth = DateTime.Today.AddYears(-spouse);
        // The day is capped at 28 so every month yields a real date. The spouse's birth is today
        // minus their years, picked into the dropdowns named days, months and yearr.
        session.Run("pick JeevanSathiPlan.days " + Math.Min(birth.Day, 28), "pick JeevanSathiPlan.months " + birth.Month,
            "pick JeevanSathiPlan.yearr " + birth.Year, "type JeevanSathiPlan.sumAssure 100000", "tap JeevanSathiPlan.Calculate");
        Assert.Equal(tableAge, Scene.named["JeevanSathiPlan"].GetComponent<JeevanSathiPlan>().t_Age);
    }
}
