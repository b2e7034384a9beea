/*
 * Dismisses the no-connection message by deactivating its own object.
 */
using UnityEngine;

public class Internet : MonoBehaviour
{
    public void OkBtn()
    {
        gameObject.SetActive(false);
    }
}
