/*
 * Closes the help panel on Escape by deactivating its own game object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Help : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            HelpOk();
        }
    }
    private void HelpOk()
    {
        this.gameObject.SetActive(false);
    }
}
