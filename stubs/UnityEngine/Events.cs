// Stand-in for UnityEngine.Events: the listener lists that the widgets fire.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        /// <summary>
        /// Holds only AddListener calls; Unity's UnityEvent also runs listeners set up in the
        /// editor.
        /// </summary>
        List<Action> calls = new List<Action>();

        public void AddListener(Action call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in calls.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T>
    {
        List<Action<T>> calls = new List<Action<T>>();

        public void AddListener(Action<T> call)
        {
            calls.Add(call);
        }

        public void Invoke(T value)
        {
            foreach (var call in calls.ToArray())
            {
                call(value);
            }
        }
    }
}
