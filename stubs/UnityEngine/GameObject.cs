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

        /// <summary>
        /// Active when this object and all its parents are.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform?.parent == null || transform.parent.gameObject.activeInHierarchy); }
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
            if (activeInHierarchy)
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
            Refresh();
        }

        /// <summary>
        /// OnEnable or OnDisable on each component whose object has come into or left the active hierarchy,
        /// then the same on the children; a coroutine stops when its object leaves it.
        /// </summary>
        void Refresh()
        {
            bool active = activeInHierarchy;
            foreach (var component in components.ToArray())
            {
                if (active && !component.enabledInHierarchy)
                {
                    Wake(component);
                }
                else if (!active && component.enabledInHierarchy)
                {
                    component.enabledInHierarchy = false;
                    Engine.Call(component, "OnDisable");
                }
            }
            if (!active)
            {
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
            }
            foreach (var child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Refresh();
                }
            }
        }

        /// <summary>
        /// Awake once, then OnEnable on every activation, as Unity runs them.
        /// </summary>
        static void Wake(Component component)
        {
            component.enabledInHierarchy = true;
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
        internal bool awoken, started, enabledInHierarchy;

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
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Unity keeps eulerAngles within 0 to 360 and composes rotations. Here each angle is
            // just added and taken modulo 360, so a turn of -30 from zero gives -30.
            eulerAngles = ((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
        }
    }
}
