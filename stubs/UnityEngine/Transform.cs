// Stand-in for UnityEngine.Transform: the object's place in the hierarchy and its local position,
// scale and rotation. Nothing is drawn.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return this.parentTransform; }
            set
            {
                if (!ReferenceEquals(this.parentTransform, null))
                {
                    this.parentTransform.children.Remove(this);
                }
                this.parentTransform = value;
                if (!ReferenceEquals(value, null))
                {
                    value.children.Add(this);
                }
            }
        }

        /// <summary>
        /// Adds straight to the stored Euler angles, which may go negative. Unity composes a
        /// rotation and reports angles from 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            this.localEulerAngles += new Vector3(x, y, z);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(this.children).GetEnumerator();
        }
    }
}
