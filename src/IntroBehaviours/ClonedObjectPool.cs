/*
 * Pools clones that keep a fixed position relative to a parent and are shown and hidden often.
 * Init only empties the available and active lists and makes no clone from the original object.
 * AddAvailableObject reparents each supplied clone and copies the prefab's local scale, rotation
 * and position, so pooled objects sit where the prefab does.
 */
using UnityEngine;
using Strings;

namespace IntroBehaviours
{
    ///! 针对物体相对特效位置不变，但又是频繁显示与隐藏。
    public class ClonedObjectPool : AutoClonedObject
    {
        #region // ===================== interface

        public ClonedObjectPool(string name, GameObject orig_go, Transform parent) : base(name, orig_go, parent)
        {
        }

        #endregion

        #region // ===================== implementations

        protected override void Init(GameObject orig_go)
        {
            availableObjects.Clear();
            activeObjects.Clear();
        }

        public override void AddAvailableObject(GameObject clone_obj)
        {
            if (null != clone_obj)
            {
                Transform t = prefab.transform;
                Transform t2 = clone_obj.transform;

                t2.parent = parentTransform; 			
                t2.localScale = t.localScale;
                t2.localRotation = t.localRotation;
                t2.localPosition = t.localPosition;

                availableObjects.Add(clone_obj);
            }
            else
            {
                // A null clone is logged and not added, so this path never pools a null entry.
                UnityMiddleWare.LogError(EncodedStringCache.AddAvailableObjectNullError());
            }
        }

        #endregion
    }
}
