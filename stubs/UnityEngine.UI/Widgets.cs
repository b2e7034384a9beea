// Stand-in for Unity's UI widgets: Selectable, Button, Toggle, Dropdown and Image, with their listeners.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>
        /// A tap: ignored while the button is not interactable or not shown.
        /// </summary>
        public void Press()
        {
            if (interactable && gameObject.activeInHierarchy)
            {
                onClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool on;

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on != value)
                {
                    on = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public void Press()
        {
            if (interactable && gameObject.activeInHierarchy)
            {
                isOn = !isOn;
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
        }

        public List<OptionData> options = new List<OptionData>();
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        int chosen;

        /// <summary>
        /// Kept within the options; listeners hear only a change.
        /// </summary>
        public int value
        {
            get { return chosen; }
            set
            {
                int clamped = System.Math.Clamp(value, 0, System.Math.Max(options.Count - 1, 0));
                if (options.Count == 0 || clamped == chosen)
                {
                    return;
                }
                chosen = clamped;
                onValueChanged.Invoke(chosen);
            }
        }

        public void ClearOptions()
        {
            options.Clear();
            chosen = 0;
        }

        public void AddOptions(List<string> texts)
        {
            foreach (var text in texts)
            {
                options.Add(new OptionData { text = text });
            }
        }

        /// <summary>
        /// Opens the list on a phone; here the console's show lists the options.
        /// </summary>
        public void Show()
        {
        }
    }

    public class Image : Behaviour
    {
        public Color color;
    }
}
