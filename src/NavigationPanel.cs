/*
 * Runs the sliding navigation panel: its buttons open sub-panels, and closing plays the
 * NavigationB clip and then deactivates the panel once the clip time has passed. Escape closes it
 * unless one of its sub-panels is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class NavigationPanel : MonoBehaviour
{
    public MenuManager menu;

    public Animation anim;
    public GameObject plans;
    public GameObject medicalreq;
    public GameObject caredit;
    public GameObject exist;
    public GameObject bonus;
    public GameObject donate;
    public GameObject nameAgePanel;
    public GameObject mainPanel;
    public GameObject help;


    private void OnEnable()
    {
    }


    private void OnDisable()
    {
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // While any sub-panel is open, Escape is left alone and this panel stays up.
            if (plans.activeInHierarchy || medicalreq.activeInHierarchy || exist.activeInHierarchy || bonus.activeInHierarchy || donate.activeInHierarchy||caredit.activeInHierarchy||help.activeInHierarchy)
            { return; }

            CloseButton();
        }
    }

    #region Buttons Code
    /// <summary>
    /// Closes this panel and, in the same call, has MenuManager reset to the menu view.
    /// </summary>
    public void MenuButton()
    {
        CloseButton();
        menu.Menu();
    }

    public void CloseButton()
    {
        anim.Play("NavigationB");
        // The delay uses the length of anim's default clip, not the length of NavigationB.
        // DisableGameobject is called by name, so renaming it stops the close.
        Invoke("DisableGameobject", anim.clip.length);
    }
    void DisableGameobject()
    {
        gameObject.SetActive(false);
        print("Should Disable");
    }

    public void PlansButton()
    {
        plans.SetActive(true);
    }

    public void MedicalRequirementButton()
    {
        medicalreq.SetActive(true);
    }

    public void HelpButton()
    {
        help.SetActive(true);
    }

    public void CareditButton()
    {
        caredit.SetActive(true);
    }
    public void BonusButton()
    {
        bonus.SetActive(true);
    }

    public void DonateUsButton()
    {
        donate.SetActive(true);
    }

    public void ExitButton()
    {
        exist.SetActive(true);
    }

    #endregion
}
