/*
 * A pool of GameObjects cloned from one prefab. The constructor stores the prefab and parent, then
 * Init empties both lists and creates one clone up front. AcquireObject hands out the first idle
 * clone, or instantiates a new one when none is idle, and tracks it as active. ReleaseObject
 * returns a tracked object to the idle list through AddAvailableObject, which deactivates and
 * reparents it.
 */
using UnityEngine;
using System.Collections.Generic;
public class AutoClonedObject {
    protected string name;

    protected GameObject prefab;

    protected Transform parentTransform;

    protected List<GameObject> availableObjects = new List<GameObject>();

    protected List<GameObject> activeObjects = new List<GameObject>();

    /// <summary>
    /// Subclasses using this constructor skip Init, so no clone is made and prefab and
    /// parentTransform stay null until they set them; the lists still exist from their field
    /// initializers.
    /// </summary>
    protected AutoClonedObject() {
    }

    public AutoClonedObject(string name, GameObject game_object, Transform parent_trans) {
        this.name = name;
        this.prefab = game_object;
        this.parentTransform = parent_trans;
        this.Init(game_object);
    }

    public GameObject AcquireObject() {
        {
            GameObject obj = null;
            if (this.availableObjects.Count > 0) {
                obj = this.availableObjects[0];
            }
            else {
                // The new clone lands in availableObjects inside AddCloneObject, which is why the
                // Remove below runs in both branches.
                obj = this.AddCloneObject();
            }
            if (obj != null) {
                this.availableObjects.Remove(obj);
                // The object is returned still inactive, since AddAvailableObject deactivated it;
                // the caller must activate it.
                this.activeObjects.Add(obj);
            }
            else {
                UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetCloneFailedMessage() + this.name);
            }
            return obj;
        }
    }

    public void ReleaseObject(GameObject go) {
        // Remove fails for objects this pool never handed out or that were already released, so
        // they are not added to the idle list a second time.
        if (go != null && this.activeObjects.Remove(go)) {
            this.AddAvailableObject(go);
        }
    }

    public virtual void AddAvailableObject(GameObject go) {
        if (go != null) {
            if (go.activeSelf) {
                go.SetActive(false);
            }
            Transform objTransform = go.transform;
            objTransform.parent = this.parentTransform;
            // Only rotation is reset; local position and scale keep whatever the last user left.
            objTransform.localRotation = Quaternion.identity;
            this.availableObjects.Add(go);
        }
        else {
            UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetNullObjectMessage());
        }
    }

    public virtual GameObject AddCloneObject() {
        GameObject obj = UnityMiddleWare.InstantiateGameObject(this.prefab);
        this.AddAvailableObject(obj);
        return obj;
    }

    protected virtual void Init(GameObject effect) {
        this.availableObjects.Clear();
        this.activeObjects.Clear();
        this.AddFirstObject();
    }

    private void AddFirstObject() {
        this.AddCloneObject();
    }

    public GameObject Prefab() {
        {
            return this.prefab;
        }
    }
}
