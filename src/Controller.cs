/*
 * Switches among three panels: Start shows only the main panel, AddApplainceButton swaps main for
 * appliance, and AddButton swaps appliance for names. Vibrate buzzes the device.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public GameObject mainPanel,applaincePanel,namesPanel;

    void Start()
    {
        mainPanel.SetActive(true);
        applaincePanel.SetActive(false);
        namesPanel.SetActive(false);
    }

    public void AddApplainceButton()
    {
        mainPanel.SetActive(false);
        applaincePanel.SetActive(true);
    }

    public void AddButton()
    {
        namesPanel.SetActive(true);
        applaincePanel.SetActive(false);
    }

    public void Vibrate()
    {
        Handheld.Vibrate();
    }
}
