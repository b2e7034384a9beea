// Stand-in for TextMeshPro's text, input field and dropdown.
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text = string.Empty;
        public Color color;
    }

    public class TMP_InputField : UnityEngine.UI.Selectable
    {
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        string content = string.Empty;

        public string text
        {
            get { return content; }
            set
            {
                if (content != value)
                {
                    content = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    /// <summary>
    /// Here it derives from UI.Dropdown and shares its options; in TextMeshPro, TMP_Dropdown
    /// derives from Selectable.
    /// </summary>
    public class TMP_Dropdown : UnityEngine.UI.Dropdown
    {
    }
}
