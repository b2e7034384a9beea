/*
 * Clears the text of the linked TextMeshPro input field.
 */
using UnityEngine;
using TMPro;

public class InputScript : MonoBehaviour
{
    public TMP_InputField inputText;
    public void ClearText()
    {
        inputText.text = string.Empty;
    }

}
