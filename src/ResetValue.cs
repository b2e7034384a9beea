/*
 * Resets the stt dropdown to its first option whenever this object is enabled.
 */
using UnityEngine;
using TMPro;


public class ResetValue : MonoBehaviour
{
    public TMP_Dropdown stt;

    private void OnEnable()
    {
        stt.value = 0;
    }
}
