// Stand-in for Unity's GameObject, Component and Transform: objects, their components and the lifecycle calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        internal bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy
        {
            get { return activeSelf; }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                Wake(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (var component in components.ToArray())
            {
                if (value)
                {
                    Wake(component);
                }
                else
                {
                    Engine.Call(component, "OnDisable");
                }
            }
            if (!value)
            {
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
            }
        }

        /// <summary>
        /// Awake once, then OnEnable on every activation, as Unity runs them.
        /// </summary>
        static void Wake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Engine.Call(component, "Awake");
            }
            Engine.Call(component, "OnEnable");
        }
    }

    public class Component
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class Transform : Component
    {
        public (float x, float y, float z) eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = ((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
        }
    }
}
