/*
 * Drives a story-mode monster model through appearing, playing a named animation, walking to a
 * point and disappearing, and reports the end of each step through a one-shot callback. Init must
 * run first: it stores the model name, caches the prefab's foot point, shows the model idling and
 * starts the birth effect, which hides the mesh until a trigger or the effect's end. MonsterMove
 * tweens the object so its foot pivot lands on the target, and ShowPlayAni waits out the clip
 * length in a coroutine. ShowDiappearEffect ends the lifecycle: after its callback, the object is
 * deactivated, handed to FightRoleModelManager and this component destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SmoothMoves;
using Traps;

[global::System.Reflection.Obfuscation(Exclude = true)]
public class StoryMonsterSoldierBehaviour : MonoBehaviour
{
    public delegate void MonsterActionDelegate();

    MonsterActionDelegate mMonsterAppearDelegate;

    MonsterActionDelegate mMonsterDisappearDelegate;

    MonsterActionDelegate mMonsterPlayAniDelegate;

    MonsterActionDelegate mMonsterMoveDelegate;

    /// <summary>
    /// Foot point in the prefab root's local space; zero is read as "not found yet", so lookups
    /// repeat while it stays zero.
    /// </summary>
    protected Vector3 mStaticFootPoint = Vector3.zero;

    BoneAnimation mBoneAnimation;

    string mBirthEffectName;

    string mDisappearEffectName;

    string mModelName;

    Transform mTran;

    /// <summary>
    /// Child named "Animation"; its rotation is flipped to face a target and its
    /// SkinnedMeshRenderer is hidden while an effect plays.
    /// </summary>
    protected Transform mAnimationTran;

    void Awake()
    {
        mTran = transform;
        // Awake needs an "Animation" child with a BoneAnimation, otherwise later calls on these
        // fields throw NullReferenceException.
        mAnimationTran = mTran.Find("Animation");
        mBoneAnimation = mAnimationTran.GetComponent<BoneAnimation>();
    }

    /// <summary>
    /// 出生
    /// </summary>
    public void Init(string modelName, string birthEffectName, MonsterActionDelegate appearDelegate)
    {
        mModelName = modelName;

        mBirthEffectName = birthEffectName;

        mMonsterAppearDelegate = appearDelegate;

        // Must precede InitBirthEffect, which places the effect at the foot point's height.
        CreateStaticFootPoint();

        gameObject.SetActive(true);
        mBoneAnimation.Play(AnimationName.IDLE);

        InitBirthEffect();
        
    }

    public void ShowDiappearEffect(string disappearEffectName, MonsterActionDelegate disappearDelegate)
    {
        mDisappearEffectName = disappearEffectName;
        mMonsterDisappearDelegate = disappearDelegate;
        InitDisappearEffect();
       
    }
    public void ShowPlayAni(string aniName, MonsterActionDelegate playAniDelegate)
    {
        mMonsterPlayAniDelegate = playAniDelegate;
        StartCoroutine(PlayAnimation(aniName));
    }
    public void MonsterMove(Vector2 vec,MonsterActionDelegate moveDelegate)
    {
        // A move started before the previous tween finishes replaces the pending callback, so only
        // the latest one fires.
        mMonsterMoveDelegate = moveDelegate;
        TurnFaceToTarget(vec);
        mBoneAnimation.Play(AnimationName.RUN);
        // Tween time is distance divided by 200, so a pivot 400 units from the target walks for 2
        // seconds; a zero distance gives a zero-length tween.
        float dis = Vector3.Distance(PivotLocalPosition(),vec);

        // The offset moves the whole object so that its pivot, not its transform origin, ends on
        // vec; vec is widened to a Vector3 with z 0 for this subtraction.
        Vector2 pivot = FightScene.Instance.GetOriginalPivotPos(mModelName,transform);
        Vector3 offset = vec - pivot;
        Vector3 target = transform.localPosition+offset;
        TweenPosition tp = TweenPosition.Begin(gameObject, dis/200, target);
        tp.onFinished = OnTpFinished;
    }

    void OnTpFinished(UITweener tween)
    {
        // Detaching here stops this handler from running again if the same tweener is reused.
        tween.onFinished = null;
        mBoneAnimation.Play(AnimationName.IDLE);
        if (mMonsterMoveDelegate != null)
        {
            MonsterActionDelegate moveDelegate = mMonsterMoveDelegate;
            // Cleared before the call, so a callback that starts a new move keeps its new delegate.
            mMonsterMoveDelegate = null;
            moveDelegate();
        }
    }

    public void TurnFaceToTarget(Vector3 target_pos)
    {
        Quaternion result = mAnimationTran.localRotation;
        Vector3 currentPos = PivotLocalPosition();
        // Only the sign matters: target x 5 and pivot x 3 give 2, so the model turns to y 180;
        // equal x keeps the current rotation.
        float xToTarget = target_pos.x - currentPos.x;

        if (xToTarget > 0)
        {
            result.eulerAngles = new Vector3(0, 180, 0);
           
        }
        else if (xToTarget < 0)
        {
            result.eulerAngles = new Vector3(0, 0, 0);
        }

        mAnimationTran.localRotation = result;
    }


    IEnumerator PlayAnimation(string aniName)
    {
        
        if (mBoneAnimation.AnimationClipExists(aniName))
        {
            // Real play time is clip length over speed, e.g. a 2-second clip at speed 0.5 waits 4
            // seconds before the callback.
            float duration = mBoneAnimation[aniName].length / mBoneAnimation[aniName].speed;
            mBoneAnimation.Play(aniName);
            yield return new WaitForSeconds(duration);
            if (mMonsterPlayAniDelegate!= null)
            {
                mMonsterPlayAniDelegate();
                mMonsterPlayAniDelegate = null;
            }
        }
        else
        {
            // A missing clip does not block the caller: the callback fires at once in the same
            // frame.
            if (mMonsterPlayAniDelegate != null)
            {
                mMonsterPlayAniDelegate();
                mMonsterPlayAniDelegate = null;
            }
        }
        yield return 0;
    }


    void CreateStaticFootPoint()
    {
        // The foot point is read from the loaded prefab rather than the live instance, so the live
        // object's position and rotation do not affect the stored value.
        GameObject prefab = ResourceManager.Instance().GetResource(mModelName) as GameObject;
        if (prefab != null)
        {
            Transform footPoint = prefab.transform.Find("footpoint");
            if (footPoint != null)
            {
                Vector3 world_pos = footPoint.position;
                mStaticFootPoint = UnityMiddleWare.WorldToLocalPoint(prefab.transform, world_pos);
            }
        }
    }

    /// <summary>
    /// 模型脚底中心点世界坐标
    /// </summary>
    /// <returns></returns>
    Vector3 PivotWorldPosition()
    {
        // A prefab without a "footpoint" child leaves this zero, so every call retries the lookup
        // and the pivot falls back to the transform origin.
        if (mStaticFootPoint == Vector3.zero)
            CreateStaticFootPoint();
        return UnityMiddleWare.LocalToWorldPoint(mTran, mStaticFootPoint);
    }

    /// <summary>
    /// 模型站立中心点相对于父节点的坐标
    /// </summary>
    /// <returns></returns>
    Vector3 PivotLocalPosition()
    {
        // Converts into the parent's space, which is the space of localPosition and of the
        // positions MonsterMove compares.
        Vector3 pivot = UnityMiddleWare.WorldToLocalPoint(mTran.parent, PivotWorldPosition());
        return pivot;
    }


    #region 出生特效

    void InitBirthEffect()
    {
        // Each fallback below fires the appear callback at once and leaves the mesh visible, so
        // callers always get their appear notice.
        if (!string.IsNullOrEmpty(mBirthEffectName))
        {
            var effectObj = ResourceManager.Instance().GetResource(mBirthEffectName);
            if (effectObj != null)
            {
                var fightEffect = new FightEffectManager.FightEffect(mBirthEffectName, effectObj as GameObject, ResourcePool.Instance.Trans);
                var go = fightEffect.AcquireObject();
                if (go != null)
                {
                    go.SetActive(true);
                    var bones = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(go, true);
                    if (bones != null)
                    {
                        bones.InitBoneAnimation();
                    }
                    Transform goTran = go.transform;
                    goTran.parent = mTran;
                    goTran.localPosition = Vector3.zero;
                    // Centred horizontally, at the foot point's local height, and shifted to z -1
                    // relative to the monster.
                    goTran.localPosition = new Vector3(0, UnityMiddleWare.WorldToLocalPoint(mTran, PivotWorldPosition()).y, -1);
                    goTran.localRotation = Quaternion.identity;
                    goTran.localScale = Vector3.one;
                    var effectBehaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(go);
                    // The mesh stays hidden until a "BossHurt" trigger or the effect's end shows
                    // it again.
                    mAnimationTran.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    effectBehaviour.StartEffect(EffectTriggerDelegate, EffectOverDelegate);
                }
                else
                {
                    if (mMonsterAppearDelegate != null)
                    {
                        mMonsterAppearDelegate();
                        mMonsterAppearDelegate = null;
                    }
                }
            }
            else
            {
                if (mMonsterAppearDelegate != null)
                {
                    mMonsterAppearDelegate();
                    mMonsterAppearDelegate = null;
                }
            }
        }
        else
        {
            if (mMonsterAppearDelegate != null)
            {
                mMonsterAppearDelegate();
                mMonsterAppearDelegate = null;
            }
        }
    }

    /// <summary>
    /// Runs when the birth effect ends: shows the mesh in case no trigger did, fires the appear
    /// callback at most once, returns the effect object to FightEffectManager and resumes idle.
    /// </summary>
    void EffectOverDelegate(GameObject go)
    {
        if (!mAnimationTran.GetComponent<SkinnedMeshRenderer>().enabled)
        {
            mAnimationTran.GetComponent<SkinnedMeshRenderer>().enabled = true;

        }
        if (mMonsterAppearDelegate != null)
        {
            mMonsterAppearDelegate();
            mMonsterAppearDelegate = null;
        }
        FightEffectManager.ReleaseEffectObject(mBirthEffectName, go);
        mBoneAnimation.Play(AnimationName.IDLE);
    }


    /// <summary>
    /// Shared by all instances and built lazily on the first tagged trigger; it maps tag names to
    /// the switch cases below.
    /// </summary>
    static Dictionary<string, int> _mTags;
    void EffectTriggerDelegate(UserTriggerEvent trigger_event)
    {
        string t = trigger_event.tag;
        if (t != null)
        {
            if (_mTags == null)
            {
                _mTags = new Dictionary<string, int>(1) { { "BossHurt", 0 }, };
            }
            int index;
            // Tags not in the table, and null tags, are ignored.
            if (_mTags.TryGetValue(t, out index))
            {
                switch (index)
                {
                    case 0:
                        mAnimationTran.GetComponent<SkinnedMeshRenderer>().enabled = true;

                        break;
                }
            }
        }
    }
    #endregion

    #region 消失特效

    void InitDisappearEffect()
    {
        // Every branch here ends in Destory, after firing the disappear callback, so a failed
        // effect still finishes the removal.
        if (!string.IsNullOrEmpty(mDisappearEffectName))
        {
            var effectObj = ResourceManager.Instance().GetResource(mDisappearEffectName);
            if (effectObj != null)
            {
                var fightEffect = new FightEffectManager.FightEffect(mDisappearEffectName, effectObj as GameObject, ResourcePool.Instance.Trans);
                var go = fightEffect.AcquireObject();
                if (go != null)
                {
                    go.SetActive(true);
                    var bones = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(go, true);
                    if (bones != null)
                    {
                        bones.InitBoneAnimation();
                    }

                    Transform goTran = go.transform;
                    goTran.parent = mTran;
                    goTran.localPosition = Vector3.zero;
                    goTran.localPosition = new Vector3(0, 0, -1);
                    goTran.localRotation = Quaternion.identity;
                    goTran.localScale = Vector3.one;
                    var effectBehaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(go);
                    mAnimationTran.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    // Only an end handler is given here, so the mesh stays hidden until the object
                    // is deactivated.
                    effectBehaviour.StartEffect(DisEffectOverDelegate);
                }
                else
                {
                    if (mMonsterDisappearDelegate != null)
                    {
                        mMonsterDisappearDelegate();
                        mMonsterDisappearDelegate = null;
                    }
                    Destory();
                }
            }
            else
            {
                if (mMonsterDisappearDelegate != null)
                {
                    mMonsterDisappearDelegate();
                    mMonsterDisappearDelegate = null;
                }
                Destory();
            }
        }
        else
        {
            if (mMonsterDisappearDelegate != null)
            {
                mMonsterDisappearDelegate();
                mMonsterDisappearDelegate = null;
            }
            Destory();
        }
    }
    void DisEffectOverDelegate(GameObject go)
    {
        if (mMonsterDisappearDelegate != null)
        {
            mMonsterDisappearDelegate();
            mMonsterDisappearDelegate = null;
        }

        // The effect object goes back to FightEffectManager before Destory deactivates the parent,
        // which is also the effect's current parent.
        FightEffectManager.ReleaseEffectObject(mDisappearEffectName, go);
        Destory();

    }

   
    #endregion


    void Destory()
    {
        // Stops a pending PlayAnimation wait, so its callback will not fire after removal.
        StopAllCoroutines();
        this.gameObject.SetActive(false);
        FightRoleModelManager.ReleaseModelObject(mModelName, this.gameObject);
        // Destroy(this) removes only this component; the GameObject is left inactive for
        // FightRoleModelManager.
        Destroy(this);
    } 
}
