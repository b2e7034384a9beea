/*
 * Shows the result of an endowment calculation and its detail summary. It reads the values
 * EndowmentPlan stored in its last Calculate, and the rider flags and percentage held in
 * SupplementaryPlans. DetailButton fills the detail panel by choosing which benefit rows are
 * visible and writing their amounts. Rider flags take precedence over the ND scheme, and a plain
 * death row is the fallback. Opening the detail hides the banner and requests an interstitial, and
 * CloseButton shows the banner again. Escape closes the panels unless the navigation object is
 * active.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class EndowmentOut : MonoBehaviour
{
    public SupplementaryPlans supplimentry;
    public EndowmentPlan endowment;
    public MenuManager menuManager;
    public GameObject detailPanel, outPanel, death, n_death, i_death, injury, finger, onePart, twoPart, fIB, navigation, nd;
    public TextMeshProUGUI name, type, plan, contract, sum, premium, mode, maturity, deathT, n_deathT, i_deathT, injuryT, fingerT, onPartT, twoPartT, fibT, nd_fiDeath, nd_siDeath, nd_tnDeath, age, term;

    /// <summary>
    /// The detail panel starts hidden each time the result panel opens.
    /// </summary>
    private void OnEnable()
    {
        detailPanel.SetActive(false);
        AdInitailizer.instance.ShowBanner();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // While navigation is active, Escape is left to it and nothing here closes.
            if(navigation.activeInHierarchy)
            {
                return;
            }

            CloseButton();
        }
    }

    public void DetailButton()
    {
        detailPanel.SetActive(true);

        // Needs endowment to have run Calculate first, because sumAssured, duration, contract and
        // the installment and total texts come from that run.
        name.text = endowment.name.text;

        age.text = ", Age " + menuManager.ageF.ToString();
        term.text = ", " + endowment.duration.ToString() +" Years";
        if (NameAgePanel.ND)
        {
            type.text = "ND Scheme";
        }
        else
        {
            type.text = "Normal";
        }
        plan.text = "Endowment";
        contract.text = endowment.contract;
        sum.text = "Rs. " + endowment.sumAssured.ToString() + "/-";
        premium.text = endowment.installmentOut.text;
        // An empty pmode, meaning no payment mode has been stored yet, is shown as Annual.
        if(endowment.pmode == string.Empty)
        {
            mode.text = "Annual";
        }
        else
        {
            mode.text = endowment.pmode;
        }
        maturity.text = endowment.totalOut.text;

        // Any rider flag sends control here. AIB is checked before ADB, so when both are set the
        // full AIB set of rows is shown.
        if (supplimentry.AIB || supplimentry.ADB||supplimentry.FIB||supplimentry.TIR)
        {
            if (supplimentry.AIB)
            {
                death.SetActive(false);
                nd.SetActive(false);
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(true);
                finger.SetActive(true);
                onePart.SetActive(true);
                twoPart.SetActive(true);

                // TIR raises both death amounts by one multiple of the sum assured. With
                // sumAssured 100000, natural death shows Rs. 200000.0 and accidental death Rs.
                // 300000.0. Without TIR they are 100000.0 and 200000.0.
                if (supplimentry.TIR)
                {
                    n_deathT.text = "Rs. " + (2 * endowment.sumAssured).ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (3 * endowment.sumAssured).ToString("f1") + "/- *";
                }
                else
                {
                    n_deathT.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (2 * endowment.sumAssured).ToString("f1") + "/- *";
                }
                // Weekly injury benefit is 5 per point, and points holds whole thousands of the
                // sum assured, so 100000 gives Rs. 500.0 per week.
                injuryT.text = "Rs. " + (endowment.points * 5f).ToString("f1") + "/- per week";
                // This line uses integer arithmetic, so the remainder is dropped before
                // formatting: 10050 gives 251250 / 100 = 2512, shown as 2512.0. The next line uses
                // a float and keeps fractions.
                fingerT.text = "Rs. " + ((endowment.sumAssured * 25) / 100).ToString("f1") + "/-";
                onPartT.text = "Rs. " + (endowment.sumAssured * 0.5f).ToString("f1") + "/-";
                twoPartT.text = "Rs. " + (endowment.sumAssured).ToString("f1") + "/-";
            }
            else if (supplimentry.ADB)
            {
                // ADB shows only the two death rows, with the same TIR multiples as AIB, and hides
                // the injury and body-part rows.
                death.SetActive(false);
                nd.SetActive(false);
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(false);
                finger.SetActive(false);
                onePart.SetActive(false);
                twoPart.SetActive(false);

                if (supplimentry.TIR)
                {
                    n_deathT.text = "Rs. " + (2 * endowment.sumAssured).ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (3 * endowment.sumAssured).ToString("f1") + "/- *";
                }
                else
                {
                    n_deathT.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/- *";
                    i_deathT.text = "Rs. " + (2 * endowment.sumAssured).ToString("f1") + "/- *";
                }
            }
            else
            {
                // Reached when only FIB and/or TIR are set: a single death row, doubled by TIR.
                death.SetActive(true);
                nd.SetActive(false);
                n_death.SetActive(false);
                i_death.SetActive(false);
                injury.SetActive(false);
                finger.SetActive(false);
                onePart.SetActive(false);
                twoPart.SetActive(false);

                if (supplimentry.TIR)
                {
                    deathT.text = "Rs. " + (2 * endowment.sumAssured).ToString("f1") + "/- *";
                }
                else
                {
                    deathT.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/- *";
                }
            }

            // The FIB row is decided separately from the death rows. fibPtg is multiplied straight
            // into the sum assured, so a fibPtg of 0.1 with 100000 shows Rs.10000.0.
            if (supplimentry.FIB)
            {
                fIB.SetActive(true);
                fibT.text ="Rs." + (supplimentry.fibPtg * endowment.sumAssured).ToString("f1") + "/-";
            }
            else
            {
                fIB.SetActive(false);
            }
        }
        else if (NameAgePanel.ND)
        {
            nd.SetActive(true);
            death.SetActive(false);
            n_death.SetActive(false);
            i_death.SetActive(false);
            injury.SetActive(false);
            finger.SetActive(false);
            onePart.SetActive(false);
            twoPart.SetActive(false);
            fIB.SetActive(false);

            nd_fiDeath.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/-";
            nd_siDeath.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/-";
            nd_tnDeath.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/- *";
        }
        else
        {
            death.SetActive(true);
            nd.SetActive(false);
            n_death.SetActive(false);
            i_death.SetActive(false);
            injury.SetActive(false);
            finger.SetActive(false);
            onePart.SetActive(false);
            twoPart.SetActive(false);
            fIB.SetActive(false);
            deathT.text = "Rs. " + endowment.sumAssured.ToString("f1") + "/- *";
        }

        // The banner stays hidden while the detail is open. CloseButton shows it again, but
        // DetailOkButton does not.
        AdInitailizer.instance.HideBanner();
        AdInitailizer.instance.AlterNateInst();
    }

    public void CloseButton()
    {
        // With the detail open, both panels close and the banner hidden by DetailButton returns;
        // otherwise only the result panel closes.
        if (detailPanel.activeInHierarchy)
        {
            detailPanel.SetActive(false);
            outPanel.SetActive(false);
            AdInitailizer.instance.ShowBanner();
        }
        else
        {
            outPanel.SetActive(false);
        }
    }

    public void DetailOkButton()
    {
        detailPanel.SetActive(false);
        outPanel.SetActive(false);
    }
}
