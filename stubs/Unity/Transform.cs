// Stand-in for the Unity engine's Transform: the parent/child tree, Find by path, local and world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Placement is composed up the parent chain: each getter applies the parent's world values to
    /// this node's local ones, each setter converts back through the parent, and SetParentRaw moves
    /// the node between the parents' child lists.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTf;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return parentTf; } set { SetParent(value, true); } }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            SetParentRaw(p);
            // Only position and rotation are kept here, while Unity also changes localScale so
            // that the world scale stays the same.
            if (worldPositionStays) { position = pos; rotation = rot; }
            gameObject.RefreshState();
        }
        internal void SetParentRaw(Transform p)
        {
            parentTf?.children.Remove(this);
            parentTf = p;
            p?.children.Add(this);
        }
        public Transform root { get { Transform t = this; while (t.parentTf != null) t = t.parentTf; return t; } }
        public int childCount { get { return children.Count; } }
        // On a placeholder, a child asked for by index exists (blank) as one asked for by path does.
        public Transform GetChild(int index) { while (gameObject.placeholder && children.Count <= index) GameObject.Placeholder("child" + children.Count).transform.SetParentRaw(this); return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Transform FindChild(string name) { return Find(name); }
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next == null)
                {
                    // Unity returns null for any path part that is missing, and this stub does too
                    // unless the object is a placeholder, which instead gets a blank child made
                    // under that name.
                    if (!t.gameObject.placeholder) return null;
                    next = GameObject.Placeholder(part).transform;
                    next.SetParentRaw(t);
                    next.gameObject.RefreshState();
                }
                t = next;
            }
            return t;
        }

        public Vector3 position
        {
            get { return parentTf == null ? localPosition : parentTf.TransformPoint(localPosition); }
            set { localPosition = parentTf == null ? value : parentTf.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTf == null ? localRotation : parentTf.rotation * localRotation; }
            set { localRotation = parentTf == null ? value : Quaternion.Inverse(parentTf.rotation) * value; }
        }
        public Vector3 lossyScale { get { return parentTf == null ? localScale : Vector3.Scale(parentTf.lossyScale, localScale); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public int GetChildCount() { return children.Count; }
        public Matrix4x4 localToWorldMatrix { get { return new Matrix4x4 { rotation = rotation, scale = lossyScale }; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTf == null ? v : parentTf.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = parentTf == null ? p : parentTf.InverseTransformPoint(p);
            v = Quaternion.Inverse(localRotation) * (v - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
    }
}
