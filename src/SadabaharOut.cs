/*
 * Fills the detail view for a quote by reading sadabahar's computed fields and display texts, the
 * rider flags and fibPtg of supplimentry, and the age in menuManager. DetailButton writes every
 * label and chooses which benefit rows are visible from the rider flags. It then lists the three
 * payout instalments, hides the banner and calls AlterNateInst. CloseButton, also reached by
 * Escape when navigation is closed, hides this object and shows the banner again only if the
 * detail view was open.
 */
using UnityEngine;
using TMPro;

public class SadabaharOut : MonoBehaviour
{
    public MenuManager menuManager;
    public SadaBaharPlan sadabahar;
    public SupplementaryPlans supplimentry;
    public GameObject detailPanel,outPanel, n_death, i_death, injury, finger, onePart, twoPart, fIB,navigation;
    public TextMeshProUGUI name, type, plan, contract, sum, premium, mode, maturity;
    public TextMeshProUGUI n_deathT, i_deathT, injuryT, fingerT, onPartT, twoPartT, fibT,f_pay,s_pay,t_pay,age,term;

    private void OnEnable()
    {
        // Every time the output opens, the detail view starts hidden, so CloseButton takes its
        // plain branch until DetailButton runs.
        detailPanel.SetActive(false);
        AdInitailizer.instance.ShowBanner();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (navigation.activeInHierarchy)
            {
                return;
            }
            
            CloseButton();
        }
    }
    //Closses  OUTPUT PANEL
    public void CloseButton()
    {
        if (detailPanel.activeInHierarchy)
        {
            detailPanel.SetActive(false);
            gameObject.SetActive(false);
            AdInitailizer.instance.ShowBanner();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }


    //PROFILE BUTTON 
    public void DetailButton()
    {
        // ADB is set true on the shared supplimentry object before any test, so the benefit block
        // under the ADB check always runs, and the flag stays true for anything that reads it
        // later.
        supplimentry.ADB = true;
        detailPanel.SetActive(true);
        name.text = sadabahar.name.text;
        age.text = ", Age " + menuManager.ageF.ToString();
        term.text = ", " + sadabahar.duration.ToString() +" Years";

        if (NameAgePanel.ND == true)
        {
            type.text = "ND Scheme";
        }
        else
        {
            type.text = "Normal";
        }
        plan.text = "Sadabahar";
        contract.text = sadabahar.contract;
        sum.text = "Rs. " + sadabahar.sumAssured.ToString() + "/-";
        premium.text = sadabahar.installmentOut.text;
        // An empty pmode is shown as Annual.
        if (sadabahar.pmode == string.Empty)
        {
            mode.text = "Annual";
        }
        else
        {
            mode.text = sadabahar.pmode;
        }
#region Maturity
        // Premium and maturity copy the already formatted texts from the plan screen, so they show
        // whatever frequency and rounding that screen last wrote.
        maturity.text = sadabahar.totalOut.text;
        #endregion
        #region Premium 
        if (supplimentry.ADB)
        {
            // With AIB on, all six rows show and TIR sets the death figures. For a 100,000 sum
            // they are 200,000 and 300,000 with TIR, or 100,000 and 200,000 without. Injury pays
            // points times 5 a week (500 for 100 points), finger 25% by integer arithmetic, one
            // part half and two parts the full sum.
            if (supplimentry.AIB)
            {
                if (supplimentry.TIR)
                {
                    n_death.SetActive(true);
                    i_death.SetActive(true);
                    injury.SetActive(true);
                    finger.SetActive(true);
                    onePart.SetActive(true);
                    twoPart.SetActive(true);

                    n_deathT.text = "Rs. " + (2 * sadabahar.sumAssured).ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (3 * sadabahar.sumAssured).ToString("f1") + "/- *";
                    injuryT.text = "Rs. " + (sadabahar.points * 5f).ToString("f1") + "/- per week.";
                    fingerT.text = "Rs. " + (sadabahar.sumAssured*25/100).ToString("f1") + "/-";
                    onPartT.text = "Rs. " + (sadabahar.sumAssured * 0.5f).ToString("f1") + "/-";
                    twoPartT.text = "Rs. " + sadabahar.sumAssured.ToString("f1") + "/-";
                }
                else
                {
                    n_death.SetActive(true);
                    i_death.SetActive(true);
                    injury.SetActive(true);
                    finger.SetActive(true);
                    onePart.SetActive(true);
                    twoPart.SetActive(true);

                    n_deathT.text = "Rs. " + sadabahar.sumAssured.ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (2 * sadabahar.sumAssured).ToString("f1") + "/- *";
                    injuryT.text = "Rs. " + (sadabahar.points * 5f).ToString("f1") + "/- per week.";
                    fingerT.text = "Rs. " + (sadabahar.sumAssured * 25 / 100).ToString("f1") + "/-";
                    onPartT.text = "Rs. " + (sadabahar.sumAssured * 0.5f).ToString("f1") + "/-";
                    twoPartT.text = "Rs. " + sadabahar.sumAssured.ToString("f1") + "/-";
                }
            }
            else if (supplimentry.TIR)
            {
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(false);
                finger.SetActive(false);
                onePart.SetActive(false);
                twoPart.SetActive(false);

                n_deathT.text = "Rs. " + (2 * sadabahar.sumAssured).ToString("f1") + "/- *";
                i_deathT.text = "Rs. " + (3 * sadabahar.sumAssured).ToString("f1") + "/- *";
                            }
            else
            {
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(false);
                finger.SetActive(false);
                onePart.SetActive(false);
                twoPart.SetActive(false);

                n_deathT.text = "Rs. " + sadabahar.sumAssured.ToString("f1") + "/- *";
                i_deathT.text = "Rs. " + (2 * sadabahar.sumAssured).ToString("f1") + "/- *";
            }
        }
        if (supplimentry.FIB)
        {
            fIB.SetActive(true);
            // The FIB figure is fibPtg times the sum assured, so a fibPtg of 0.1 on 100,000 shows
            // 10,000.
            fibT.text = "Rs." + (supplimentry.fibPtg * sadabahar.sumAssured).ToString("f1") + "/-";

        }
        else
        {
            fIB.SetActive(false);
        }
        #endregion
        #region Payment Duration
        // The sum comes back as 20%, 20% and 60% at one third, two thirds and the end of the term.
        // For 18 years that is years 6, 12 and 18; for 100,000 it is 20,000, 20,000 and 60,000.
        // Every offered term divides exactly by 3.
        f_pay.text = "Rs. " + (sadabahar.sumAssured * 0.2f).ToString() + "/- after "+ sadabahar.duration/ 3 +" Years.";
        s_pay.text = "Rs. " + (sadabahar.sumAssured * 0.2f).ToString() + "/- after " + sadabahar.duration / 3 * 2 + " Years.";
        t_pay.text = "Rs. " + (sadabahar.sumAssured * 0.6f).ToString() + "/- after " + sadabahar.duration + " Years.";
        #endregion

        AdInitailizer.instance.HideBanner();
        AdInitailizer.instance.AlterNateInst();
    }
    public void DetailOkButton()
    {
        // Hides the detail view and outPanel directly, without the ShowBanner call that
        // CloseButton makes.
        detailPanel.SetActive(false);
        outPanel.SetActive(false);
    }
}
