/*
 * Colors a person icon and an underline image to show that an input field is active, done or
 * empty, through a static instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManagerS : MonoBehaviour
{
    public static InputManagerS instance;

    public Color activeColor;
    public Color doneColor;
    private Color emptyColor;

    public Image person;
    public Image line;


    private void Awake()
    {
        instance = this;
        // The underline's starting color becomes the empty color for both images, and EmptyField
        // restores it.
        emptyColor = line.color;
    }

    public void ActiveField()
    {
        person.color = activeColor;
        line.color = activeColor;
    }
    public void DoneField()
    {
        person.color = doneColor;
        line.color = doneColor;
    }
    public void EmptyField()
    {
        person.color = emptyColor;
        line.color = emptyColor;
    }
}
