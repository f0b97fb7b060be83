// Stand-in for the Unity engine (not the engine): objects, components and their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object objeto)
        {
            return objeto is not null;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // A new object joins the loaded scene, as in the engine.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Adds the components that the type requires first, as the engine does.
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent requires in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(requires.requiredComponent.IsInstanceOfType))
                {
                    AddComponent(requires.requiredComponent);
                }
            }
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Unity returns a Coroutine and stops it when the object is deactivated; this stub returns
        /// nothing, and the engine loop keeps running the coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }
}
