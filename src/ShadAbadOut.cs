/*
 * Fills the detail view for a ShadAbad quote from shadAbad's computed fields and texts, the rider
 * flags and fibPtg of supplimentry, and the age in menuManager, then hides the banner and calls
 * AlterNateInst. CloseButton, also reached by Escape when navigation is closed, hides this object
 * and shows the banner again if the detail view was open.
 */
using UnityEngine;
using TMPro;

public class ShadAbadOut : MonoBehaviour
{
    public MenuManager menuManager;
    public ShadAbadPlan shadAbad;
    public SupplementaryPlans supplimentry;
    public GameObject detailPanel, outPanel, n_death,i_death, injury, finger, onePart, twoPart,fIB,navigation;
    public TextMeshProUGUI name, type, plan, contract, sum, premium, mode, maturity;
    public TextMeshProUGUI n_deathT,i_deathT, injuryT, fingerT, onPartT, twoPartT,fibT, age,term;
    
    private void OnEnable()
    {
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
        // ADB and TIR are forced true on the shared supplimentry object, so the benefit block
        // guarded by both always runs, and both flags stay set afterwards.
        supplimentry.ADB = true;
        supplimentry.TIR = true;
        detailPanel.SetActive(true);
        name.text = shadAbad.name.text;
        age.text = ", Age "+ menuManager.ageF.ToString() ;
        term.text = ", " + shadAbad.duration.ToString() +" Years";
        if (NameAgePanel.ND == true)
        {
            type.text = "ND Scheme";
        }
        else
        {
            type.text = "Normal";
        }
        plan.text = "Shad Abad";
        contract.text = shadAbad.contract;
        sum.text = "Rs. " + shadAbad.sumAssured.ToString() + "/-";
        premium.text = shadAbad.installmentOut.text;
        // An empty pmode is shown as Annual; the premium text is whatever frequency the plan
        // screen last displayed.
        if (shadAbad.pmode == string.Empty)
        {
            mode.text = "Annual";
        }
        else
        {
            mode.text = shadAbad.pmode;
        }
        maturity.text = shadAbad.totalOut.text;
        #region Premium Out
        print(supplimentry.ADB.ToString());
        print(supplimentry.TIR.ToString());
        if (supplimentry.ADB && supplimentry.TIR)
        {
            // For a 100,000 sum with AIB, the death figures are 200,000 and 500,000, with injury
            // at points times 5 a week, finger 25,000, one part 50,000 and two parts 100,000.
            // Without AIB the injury rows hide and the second figure drops to 400,000.
            if (supplimentry.AIB)
            {
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(true);
                finger.SetActive(true);
                onePart.SetActive(true);
                twoPart.SetActive(true);

                n_deathT.text = "Rs. " + (2 * shadAbad.sumAssured).ToString("f1") + "/- *";
                i_deathT.text = "Rs. " + (5 * shadAbad.sumAssured).ToString("f1") + "/- *";
                injuryT.text = "Rs. " + (shadAbad.points * 5f).ToString("f1") + "/- per week";
                fingerT.text = "Rs. " + (shadAbad.sumAssured*25/100).ToString("f1") + "/-";
                onPartT.text = "Rs. " + (shadAbad.sumAssured * 0.5f).ToString("f1") + "/-";
                twoPartT.text = "Rs. " + shadAbad.sumAssured.ToString("f1") + "/-";
            }
            else
            {
                n_death.SetActive(true);
                i_death.SetActive(true);
                injury.SetActive(false);
                finger.SetActive(false);
                onePart.SetActive(false);
                twoPart.SetActive(false);

                n_deathT.text = "Rs. " + (2 * shadAbad.sumAssured).ToString("f1") + "/- *";
                i_deathT.text = "Rs. " + (4 * shadAbad.sumAssured).ToString("f1") + "/- *";
            }
            // FIB is shown as fibPtg times the sum assured and is evaluated only inside the block
            // guarded by ADB and TIR.
            if (supplimentry.FIB)
            {
                fIB.SetActive(true);
                fibT.text = "Rs." + (supplimentry.fibPtg * shadAbad.sumAssured).ToString("f1") + "/-";
                
            }
            else
            {
                fIB.SetActive(false);
            }
            
        }
        #endregion
        AdInitailizer.instance.HideBanner();
        AdInitailizer.instance.AlterNateInst();
    }
}
