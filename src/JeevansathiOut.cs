/*
 * Shows a read-only summary card for a Jeevansathi plan quote. DetailButton copies values already
 * held by the JeevanSathiPlan reference, plus the age from MenuManager, into the detail labels,
 * then hides the banner ad and calls AlterNateInst. CloseButton and the Escape key hide the card
 * and bring the banner back.
 */
using UnityEngine;
using TMPro;

public class JeevansathiOut : MonoBehaviour
{
    public MenuManager menuManager;
    public JeevanSathiPlan jeevansathi;

    public GameObject detailPanel;
    public GameObject outPanel;
    public GameObject navigation;

    public TextMeshProUGUI name;
    public TextMeshProUGUI type;
    public TextMeshProUGUI plan;
    public TextMeshProUGUI contract;
    public TextMeshProUGUI sum;
    public TextMeshProUGUI premium;
    public TextMeshProUGUI mode;
    public TextMeshProUGUI maturity;
    public TextMeshProUGUI f_death;
    public TextMeshProUGUI s_death;
    public TextMeshProUGUI s_sur;
    public TextMeshProUGUI b_death;
    public TextMeshProUGUI b_sur;
    public TextMeshProUGUI age;
    public TextMeshProUGUI term;
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape does nothing here while the navigation panel is showing, so this object is
            // not closed underneath it.
            if (navigation.activeInHierarchy)
            {
                return;
            }
            else
            {
                CloseButton();
            }
        }
    }

    public void CloseButton()
    {
        // DetailButton hid the banner, so the banner is shown again only when closing from the
        // detail view.
        if (detailPanel.activeInHierarchy)
        {
            detailPanel.SetActive(false);
            this.gameObject.SetActive(false);
            AdInitailizer.instance.ShowBanner();
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    public void DetailButton()
    {
        detailPanel.SetActive(true);

        name.text = jeevansathi.name.text;
        // Produces text such as ", Age 30" and ", 20 Years"; the leading comma and space are part
        // of the label text.
        age.text = ", Age " + menuManager.ageF.ToString();
        term.text = ", " + jeevansathi.duration.ToString() + " Years";

        if (NameAgePanel.ND)
        {
            type.text = "ND Scheme";
        }
        else
        {
            type.text = "Normal";
        }
        plan.text = "Jeevansathi";
        contract.text = jeevansathi.contract;
        sum.text = "Rs. " + jeevansathi.sumAssured.ToString() + "/-";
        premium.text = jeevansathi.installmentOut.text;
        // An empty premium mode is shown as Annual; any other value is displayed unchanged.
        if(jeevansathi.pmode == string.Empty)
        {
            mode.text = "Annual";
        }
        else
        {
            mode.text = jeevansathi.pmode;
        }       
        maturity.text = jeevansathi.totalOut.text;
        // The benefit lines use one decimal place ("f1"), so a sum of 500000 reads "Rs.
        // 500000.0/-", while the sum label above uses plain ToString.
        f_death.text = "Rs. " + jeevansathi.sumAssured.ToString("f1") + "/- * to second life and premium will stop.";
        s_death.text = "Rs. " + jeevansathi.sumAssured.ToString("f1") + "/- * to nominee and policy will close.";
        s_sur.text = "Rs. " + jeevansathi.sumAssured.ToString("f1") + "/- * to second life.";
        b_sur.text = "Rs. " + jeevansathi.sumAssured.ToString("f1") + "/- * to them.";
        b_death.text = "Rs. " + jeevansathi.sumAssured.ToString("f1") + "/- * to nominee and policy will close.";
        // Each time details are opened, the banner is hidden and AlterNateInst is called on the
        // same ad instance.
        AdInitailizer.instance.HideBanner();
        AdInitailizer.instance.AlterNateInst();
    }

    public void DetailOkButton()
    {
        detailPanel.SetActive(false);
        outPanel.SetActive(false);
    }
}
