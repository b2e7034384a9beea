/*
 * Closes the panel it sits on: BackButton schedules DisableGameobject by name with zero delay, and
 * that method deactivates this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class PlanDetail : MonoBehaviour
{

    #region Buttons Code  
    public void BackButton()
    {
        Invoke("DisableGameobject", 0);
        
    }
    void DisableGameobject()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
