/*
 * Dismisses a prompt by deactivating its own game object.
 */
using UnityEngine;

public class Fill : MonoBehaviour {
    public void FillOk()
    {
        this.gameObject.SetActive(false);
    }
}
