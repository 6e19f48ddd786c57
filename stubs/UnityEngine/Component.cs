// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour and Collider.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        internal override bool Alive
        {
            get { return !this.destroyed && this.gameObject.Alive; }
        }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public new string name
        {
            get { return this.gameObject.name; }
        }

        public AudioSource audio
        {
            get { return this.gameObject.audio; }
        }

        public Collider collider
        {
            get { return this.gameObject.collider; }
        }

        public T GetComponent<T>() where T : class
        {
            return this.gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            return this.gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>Awake, Start, Update, LateUpdate, FixedUpdate and OnClick are found by name, private or not.</summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method t seconds of game time later, unless this is destroyed first.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Invocation(this, methodName, Time.time + time));
        }
    }

    /// <summary>A collider that is switched off takes no taps.</summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }
}
