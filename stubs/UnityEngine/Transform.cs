// Stand-in for the Unity engine (written from the game's calls): Transform, the position, rotation
// and scale of a GameObject and its place in the tree. World values are composed from the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform mParent;
        readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        // 改父节点时保持世界位置、旋转和缩放
        public Transform parent
        {
            get { return mParent; }
            set
            {
                if ((object)value == mParent)
                {
                    return;
                }
                Vector3 p = position;
                Quaternion r = rotation;
                Vector3 s = lossyScale;
                go.ChangeHierarchy(() => Attach(value));
                position = p;
                rotation = r;
                Vector3 ps = mParent != null ? mParent.lossyScale : Vector3.one;
                localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
            }
        }

        internal void Attach(Transform newParent)
        {
            if ((object)mParent != null)
            {
                mParent.children.Remove(this);
            }
            mParent = newParent;
            if ((object)newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        internal void CopyLocal(Transform src)
        {
            localPosition = src.localPosition;
            localRotation = src.localRotation;
            localScale = src.localScale;
        }

        public Vector3 position
        {
            get { return mParent != null ? mParent.TransformPoint(localPosition) : localPosition; }
            set { localPosition = mParent != null ? mParent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return mParent != null ? Quaternion.Multiply(mParent.rotation, localRotation) : localRotation; }
            set { localRotation = mParent != null ? Quaternion.Multiply(Quaternion.Inverse(mParent.rotation), value) : value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>
        /// Internal in this stub, while Unity's Transform.lossyScale is a public read-only
        /// property.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return mParent != null ? Vector3.Scale(mParent.lossyScale, localScale) : localScale; }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return mParent != null ? Matrix4x4.Multiply(mParent.localToWorldMatrix, local) : local;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // "a/b" 形式的路径，逐级查找直接子节点（包括未激活的）
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = Quaternion.Multiply(localRotation, Quaternion.Euler(xAngle, yAngle, zAngle));
        }

        // Space.Self 是游戏用到的唯一取值：沿自身朝向移动
        public void Translate(Vector3 translation, Space relativeTo)
        {
            // relativeTo is ignored here, so the move always follows the object's own rotation.
            // That matches Unity only for Space.Self; for Space.World, Unity moves along the world
            // axes instead.
            position = position + rotation * translation;
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return TransformPoint(new Vector3(x, y, z));
        }

        /// <summary>
        /// Internal in this stub, while Unity exposes TransformPoint(Vector3) and
        /// InverseTransformPoint publicly.
        /// </summary>
        internal Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, p);
            return mParent != null ? mParent.TransformPoint(inParent) : inParent;
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = mParent != null ? mParent.InverseTransformPoint(p) : p;
            Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        internal override void TearDown(bool wasActive)
        {
            destroyed = true;
        }
    }
}
