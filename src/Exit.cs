/*
 * Asks the user to confirm quitting. Yes quits the application; No or Escape hides the prompt
 * after 0.3 seconds.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();
    }
    private void OnDisable()
    {

    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitNoButton();
        }
    }
    public void ExitNoButton()
    {
        // Invoke finds the method by its name string, so renaming DisableGameobject breaks the
        // delayed hide.
        Invoke("DisableGameobject", 0.3f);
    }
    
    public void ExitYesButton()
    {
        Application.Quit();
    }

    private void DisableGameobject()
    {
        gameObject.SetActive(false);
    }
}
