/*
 * Keeps pools of battle role models keyed by model name, built from GameObjects that
 * ResourceManager already holds. PreloadModel creates a pool on the first request or adds one
 * clone for each later request. GetModelObject hands out an instance, and ReleaseModelObject
 * restores the collider size and the animation rotation from the prefab before returning the
 * instance to its pool.
 */
namespace Traps
{
    using Display;
    using Strings;
    using System.Collections.Generic;
    using UnityEngine;

    public static class FightRoleModelManager
    {
        private const string SM_DATA_SUFFIX = "_smdata";
        /// <summary>
        /// One pool per model name; only ClearModelPool removes entries.
        /// </summary>
        private static Dictionary<string, FightRoleModel> m_model_pool = new Dictionary<string, FightRoleModel>();

        public static void ClearModelPool()
        {
            m_model_pool.Clear();
        }

        public static bool HasModel(string model_name)
        {
            if (m_model_pool.ContainsKey(model_name))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the name is empty or has no pool; GetAutoClonedObject logs both cases.
        /// </summary>
        public static GameObject GetModelObject(string model_name)
        {
            AutoClonedObject automatedclonedobject = GetAutoClonedObject(model_name);
            if (automatedclonedobject != null)
            {
                return automatedclonedobject.AcquireObject();
            }
            return null;
        }

        /// <summary>
        /// Before release, the model's first BoxCollider takes the prefab's size and its bone
        /// animation transform takes the prefab's local rotation, so a reused model does not keep
        /// changes made while it was in use. Both resets need a bone animation on both objects, and
        /// the collider reset also needs a collider on both. An unknown name releases nothing.
        /// </summary>
        public static void ReleaseModelObject(string model_name, GameObject model)
        {
            AutoClonedObject automatedclonedobject = GetAutoClonedObject(model_name);
            if (automatedclonedobject != null)
            {
                GameObject prototype = automatedclonedobject.Prefab();
                SmoothMoves.BoneAnimation componentInChildren = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(model, true);
                SmoothMoves.BoneAnimation animation2 = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(prototype, true);
                if ((componentInChildren != null) && (animation2 != null))
                {
                    BoxCollider component = UnityMiddleWare.GetComponentInChildren<BoxCollider>(prototype, true);
                    BoxCollider collider2 = UnityMiddleWare.GetComponentInChildren<BoxCollider>(model, true);
                    if ((component != null) && (collider2 != null))
                    {
                        collider2.size = component.size;
                    }
                    componentInChildren.transform.localRotation = animation2.transform.localRotation;
                }
                automatedclonedobject.ReleaseObject(model);
            }
        }

        /// <summary>
        /// Unlike the effect lookup, an empty name is logged here as well; either failure returns
        /// null.
        /// </summary>
        private static AutoClonedObject GetAutoClonedObject(string model_name)
        {
            if (!string.IsNullOrEmpty(model_name))
            {
                if (HasModel(model_name))
                {
                    return m_model_pool[model_name];
                }
                UnityMiddleWare.LogError(EncodedStringCache.YX() + model_name);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.Yx());
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as effect pools: the first request creates the pool and each
        /// later non-exclusive request adds one clone. An exclusive request for an existing pool is
        /// logged and ignored. A missing resource or a non-GameObject is logged, and no pool is
        /// made.
        /// </summary>
        public static void PreloadModel(string model_name, bool is_only = false)
        {
            if (!string.IsNullOrEmpty(model_name))
            {
                if (!HasModel(model_name))
                {
                    object unityobject = ResourceManager.Instance().GetResource(model_name);
                    if (unityobject != null)
                    {
                        GameObject model = unityobject as GameObject;
                        if (model != null)
                        {
                            FightRoleModel model2 = new FightRoleModel(model_name, model, ResourcePool.Instance.Trans, is_only);
                            m_model_pool.Add(model_name, model2);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.YY() + model_name + EncodedStringCache.YV() + unityobject.GetType() + EncodedStringCache.Yv());
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.Yy() + model_name);
                    }
                }
                else if (is_only)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.YZ());
                }
                else
                {
                    AutoClonedObject automatedclonedobject = GetAutoClonedObject(model_name);
                    if (automatedclonedobject != null)
                    {
                        automatedclonedobject.AddCloneObject();
                    }
                }
            }
        }

        /// <summary>
        /// A model pool. Exclusive construction pools the prefab itself, and because no exclusive
        /// flag is stored, later clone requests add clones alongside the prefab instead of
        /// replacing it.
        /// </summary>
        public class FightRoleModel : AutoClonedObject
        {
            public FightRoleModel(string name, GameObject model, Transform parent_trans) : base(name, model, parent_trans)
            {
            }

            public FightRoleModel(string name, GameObject model, Transform parent_trans, bool is_only)
            {
                this.name = name;
                this.prefab = model;
                this.parentTransform = parent_trans;
                this.availableObjects.Clear();
                this.activeObjects.Clear();
                if (is_only)
                {
                    SmoothMoves.BoneAnimation componentInChildren = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(this.prefab, true);
                    if (componentInChildren != null)
                    {
                        BoneAnimationUtil.LoadAnimationData(componentInChildren, this.name);
                        componentInChildren.InitBoneAnimation();
                    }
                    this.AddAvailableObject(this.prefab);
                }
                else
                {
                    this.AddCloneObject();
                }
            }

            /// <summary>
            /// Reparents the object under the pool transform and resets its local position, scale
            /// and rotation, so every pooled model starts from the same pose; a null object is
            /// logged.
            /// </summary>
            public override void AddAvailableObject(GameObject go)
            {
                if (go != null)
                {
                    Transform transform = go.transform;
                    transform.parent = this.parentTransform;
                    transform.localPosition = Vector3.zero;
                    transform.localScale = Vector3.one;
                    transform.localRotation = Quaternion.identity;
                    this.availableObjects.Add(go);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.auk());
                }
            }

            /// <summary>
            /// Only prefabs with a bone animation can be cloned: the prefab's data for this name is
            /// cleared before instantiation, then loaded into the clone and initialised. Without a
            /// bone animation a warning is logged, null is returned and the pool does not grow.
            /// </summary>
            public override GameObject AddCloneObject()
            {
                GameObject go = null;
                if (this.prefab != null)
                {
                    SmoothMoves.BoneAnimation componentInChildren = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(this.prefab, true);
                    if (componentInChildren != null)
                    {
                        BoneAnimationUtil.ClearAnimationData(componentInChildren, this.name);
                        go = UnityMiddleWare.InstantiateGameObject(this.prefab);
                        if (go != null)
                        {
                            go.transform.parent = this.parentTransform;
                            SmoothMoves.BoneAnimation animation2 = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(go, true);
                            if (animation2 != null)
                            {
                                BoneAnimationUtil.LoadAnimationData(animation2, this.name);
                                animation2.InitBoneAnimation();
                            }
                            this.AddAvailableObject(go);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.auM() + this.name);
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogWarning(EncodedStringCache.aum() + this.name);
                    }
                }
                return go;
            }
        }
    }
}
