/*
 * A button handler that hides the object it is attached to.
 */
using UnityEngine;

public class Thanks : MonoBehaviour
{
    public void OkBtn()
    {
        gameObject.SetActive(false);
    }
}
