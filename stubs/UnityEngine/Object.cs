// Stand-in for UnityEngine.Object: the base of objects, components and assets. A destroyed object
// compares equal to null and tests false, as in the engine.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        internal virtual bool Alive
        {
            get { return !this.destroyed; }
        }

        /// <summary>Instantiates a loaded prefab; Awake runs at once on its active objects.</summary>
        public static Object Instantiate(Object original)
        {
            return ((Prefab)original).Build();
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Host.DestroyLater(obj);
        }

        private static bool IsAlive(Object obj)
        {
            return !ReferenceEquals(obj, null) && obj.Alive;
        }

        public static implicit operator bool(Object obj)
        {
            return IsAlive(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!IsAlive(a) || !IsAlive(b))
            {
                return !IsAlive(a) && !IsAlive(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    /// <summary>Assets get blank placeholders: there is no art or sound here, only their names.</summary>
    public class AudioClip : Object
    {
    }

    public class Font : Object
    {
    }
}
