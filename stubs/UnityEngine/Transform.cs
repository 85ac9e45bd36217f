// Stand-in for Unity's Transform: position, scale, rotation and the parent-child hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// Position is a plain field, so moving a parent never moves its children here, unlike
        /// Unity, where a child's world position follows its parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        /// <summary>Turns to face the point: yaw about y, then pitch about x.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            float toDegrees = 180f / MathF.PI;
            eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0);
        }

        public Transform FindChild(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }
    }
}
