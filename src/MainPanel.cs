/*
 * Acts as the start screen. It shows the banner when enabled, and Start opens the name-and-age
 * panel and hides this one. Escape opens the navigation panel unless the name-and-age panel is
 * already active.
 */
using UnityEngine;

public class MainPanel : MonoBehaviour
{
    public GameObject nameAgePanel;
    public GameObject navigationPanel;
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();
    }
    private void OnDisable()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (nameAgePanel.activeInHierarchy)
            {
                return;
            }
            else
            {
                NavigationButton();
            }
        }
    }

    public void StartButton()
    {
        nameAgePanel.SetActive(true);
        Deactive();
    }

    void Deactive()
    {
        gameObject.SetActive(false);
    }

    public void NavigationButton()
    {
        navigationPanel.SetActive(true);
    }
}
