/*
 * Shows the child protection result popup and, on request, a detail sheet filled from the last
 * quote held by childProt. DetailButton copies its labels and sums, then derives a stipend and ten
 * yearly payout lines from the sum assured. After that it hides the banner and calls
 * AlterNateInst, and CloseButton re-shows the banner only when the detail sheet was open.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChildProtectionOut : MonoBehaviour
{
    public MenuManager menuManager;
    public ChildProtectionPlan childProt;
    public SupplementaryPlans supplementry;

    public GameObject detailPanel;
    public GameObject outPanel;
    public GameObject navigation;

    public TextMeshProUGUI name,type,plan,contract,sum,premium,mode,maturity,stipen,comp,year1,year2,year3,year4,year5,year6,year7,year8,year9,year10,
        age,term;
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (navigation.activeInHierarchy)
                return;
            CloseButton();
        }
    }

    /// <summary>
    /// Only the detail path restores the banner, because DetailButton hid it.
    /// </summary>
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
    public void DetailButton()
    {
        detailPanel.SetActive(true);

        name.text = childProt.name.text;
        age.text = ", Age " + menuManager.ageF.ToString();
        term.text = ", " + childProt.duration.ToString() + " Years";
        if (NameAgePanel.ND)
        {
            type.text = "ND Scheme";
        }
        else
        {
            type.text = "Normal";
        }

        plan.text = "Child Protection";

        contract.text = childProt.contract;
        sum.text = "Rs. " + childProt.sumAssured.ToString() + "/-";
        // Copies the displayed text, so the premium shown is for whichever frequency was chosen
        // last.
        premium.text = childProt.installmentOut.text;

        // An empty pmode shows Annual; otherwise the label last set by PayementMode is shown.
        if (childProt.pmode == string.Empty)
        {
            mode.text = "Annual";
        }
        else
        {
            mode.text = childProt.pmode;
        }

        maturity.text = childProt.totalOut.text;
        // The stipend is 10% of the sum assured, so 100000 shows Rs. 10000.0/-.
        stipen.text = "Rs. " + (0.1f * childProt.sumAssured).ToString("f1") + "/-";
        comp.text = "Rs. " + childProt.sumAssured.ToString("f1") + "/- ^";
        // Each line adds 10% of the sum and rounds to whole rupees: with 100000, year 3 shows
        // 30000 and year 10 the full 100000.
        year1.text = "Rs. " + (childProt.sumAssured * 0.1f).ToString("f0") + "/-\n +10% Bonuses.";
        year2.text = "Rs. " + (childProt.sumAssured * 0.2f).ToString("f0") + "/-\n +20% Bonuses.";
        year3.text = "Rs. " + (childProt.sumAssured * 0.3f).ToString("f0") + "/-\n +30% Bonuses.";
        year4.text = "Rs. " + (childProt.sumAssured * 0.4f).ToString("f0") + "/-\n +40% Bonuses.";
        year5.text = "Rs. " + (childProt.sumAssured * 0.5f).ToString("f0") + "/-\n +50% Bonuses.";
        year6.text = "Rs. " + (childProt.sumAssured * 0.6f).ToString("f0") + "/-\n +60% Bonuses.";
        year7.text = "Rs. " + (childProt.sumAssured * 0.7f).ToString("f0") + "/-\n +70% Bonuses.";
        year8.text = "Rs. " + (childProt.sumAssured * 0.8f).ToString("f0") + "/-\n +80% Bonuses.";
        year9.text = "Rs. " + (childProt.sumAssured * 0.9f).ToString("f0") + "/-\n +90% Bonuses.";
        year10.text = "Rs. " + (childProt.sumAssured).ToString("f0") + "/-\n +All Bonuses.";


        
        AdInitailizer.instance.HideBanner();

        AdInitailizer.instance.AlterNateInst();
    }

    public void DetailOkButton()
    {
        // Closes both panels and leaves the banner as DetailButton left it.
        detailPanel.SetActive(false);
        outPanel.SetActive(false);
    }
}
