// Stand-in for UnityEngine.GameObject: a named, tagged object in the scene holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            this.Attach(typeof(Transform), false);
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public bool activeSelf
        {
            get { return this.active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = this.transform.parent;
                return this.active && (ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy);
            }
        }

        public AudioSource audio
        {
            get { return this.GetComponent<AudioSource>(); }
        }

        public Collider collider
        {
            get { return this.GetComponent<Collider>(); }
        }

        /// <summary>Awake runs on components that had none yet once the object is active in the scene.</summary>
        public void SetActive(bool value)
        {
            // Only Awake runs here: no OnEnable or OnDisable is sent when the object is turned on
            // or off, unlike Unity, which sends both.
            this.active = value;
            if (this.activeInHierarchy)
            {
                Host.Wake(this);
            }
        }

        public T GetComponent<T>() where T : class
        {
            return this.GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in this.components)
            {
                if (type.IsInstanceOfType(component) && component.Alive)
                {
                    return component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.Attach(typeof(T), true);
        }

        internal Component Attach(Type type, bool wake)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            this.components.Add(component);
            if (wake && this.activeInHierarchy)
            {
                Host.Wake(this);
            }
            return component;
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            // Inactive children are searched too, unlike Unity, whose call without arguments skips
            // inactive objects.
            List<T> found = new List<T>();
            this.Collect(found);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found) where T : class
        {
            foreach (Component component in this.components)
            {
                if (component is T && component.Alive)
                {
                    found.Add(component as T);
                }
            }
            foreach (Transform child in this.transform)
            {
                child.gameObject.Collect(found);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            foreach (GameObject obj in Host.objects)
            {
                if (obj.tag == tag && obj.Alive && obj.activeInHierarchy)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
