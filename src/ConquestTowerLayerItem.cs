/*
 * Shows one layer of the conquest tower list: a label with the layer number and an enemy soldier
 * model taken from the layer's small-level config. Init stores the config and the parent list,
 * then either clears the soldier slot for a layer with no config or calls LoadHero. LoadHero
 * reuses a matching child model or asks UISoldierFactory for one, and that request finishes in
 * OnLoadFinish. Only the layer just above the estimated layer gets a click handler. A click checks
 * the move flags and mop-up state, then MoveHeroModel tweens hero and soldier together, and
 * OnHeroMoveFinished sets the instance and team, passing SendFightMessage and Refresh on as
 * callbacks.
 */
using UnityEngine;
using GameConfig;
using Traps;
using Display;
using Battle2;
using Strings;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ConquestTowerLayerItem : MonoBehaviour
{
    /// <summary>
    /// Model name this item loaded; OnDestroy unloads it when it is not empty.
    /// </summary>
    private string mModelName = string.Empty;
    private Transform mTran;
    private Transform mSoldierPos;
    /// <summary>
    /// May be null, in which case Init treats the row as a placeholder layer and loads no soldier.
    /// </summary>
    private QMConquestTowerSmallLevelConfig mLayerConfig;
    public GameObject mBuyDareCountPanel;
    /// <summary>
    /// Shared with the other layer items through the IsHeroMove and IsHeroMoveFight flags, the
    /// target effect and the hero model.
    /// </summary>
    private ConquestTowerLayerList mParent;
    private GameObject mHeroModel;
    /// <summary>
    /// True while this item's move tweens run; OnSoldierClick ignores clicks while it is set.
    /// </summary>
    private bool mIsMove;
    /// <summary>
    /// Saved by OnHeroMoveFinished so SendFightMessage can send it when ChangeTeamForInstance calls
    /// back.
    /// </summary>
    private int mSmallLevelId;

    /// <summary>
    /// Must run before any other method, since all of them read the transform, config or parent set
    /// here; the parent must be non-null because Init() writes to it.
    /// </summary>
    public void Init(QMConquestTowerSmallLevelConfig ctslc, ConquestTowerLayerList ctll)
    {
        mTran = transform;
        mLayerConfig = ctslc;
        mParent = ctll;
        Init();
    }

    private void Init()
    {
        mSoldierPos = mTran.FindChild(EncodedStringCache.GetString921());
        // Each Init resets the slot to x 200; SetInitSoldierAnimation may move it to 0 and
        // MoveHeroModel tweens it to 20.
        mSoldierPos.localPosition = new Vector3(200f, 0, -4);
        mIsMove = false;
        mParent.IsHeroMoveFight = false;
        QMUILabelExtend qmule = mTran.FindChild(EncodedStringCache.GetString922()).GetComponent<QMUILabelExtend>();

        // With no config, the label text id (202061 or 202062) is chosen by the object's name, and
        // every soldier child is destroyed.
        if (mLayerConfig == null)
        {
            if (gameObject.name == EncodedStringCache.GetString923())
            {
                qmule.SetText(new LocalizedText2(202061, ColorTag.Tone1));
            }
            else
            {
                qmule.SetText(new LocalizedText2(202062, ColorTag.Tone1));
            }

            // Runs backwards so destroying a child does not shift the indexes still to visit.
            for (int i = mSoldierPos.childCount - 1; i >= 0; i--)
            {
                Transform trans = mSoldierPos.GetChild(i);
                GameObject.DestroyImmediate(trans.gameObject);
            }
        }
        else
        {
            qmule.SetText(LocalizedText2.ApplyColor(mLayerConfig.iLayerIndex.ToString(), ColorTag.Tone1));
            LoadHero();
        }
    }

    /// <summary>
    /// Walks the slot's children. The first child named after the monster's model is reused and the
    /// method returns. Every child met before it is destroyed, and its resource is unloaded unless
    /// the parent still uses that model name.
    /// </summary>
    private void LoadHero()
    {
        mSoldierPos.gameObject.SetActive(true);
        QMSmallLevelConfig slc = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mLayerConfig.iSmallLevelId);

        if (slc != null)
        {
            int monsterId = slc.iMonsterId;
            // The monster config is looked up with small level id 0, not the layer's own id.
            MonsterConfig mc = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, 0);

            if (mc != null)
            {
                string sModeName = mc.ModelName;
                mModelName = sModeName;

                for (int i = 0; i < mSoldierPos.childCount; i++) 
                {
                    Transform trans = mSoldierPos.GetChild(i);

                    if (trans.name == sModeName)
                    {
                        trans.gameObject.SetActive(true);
                        SetInitSoldierAnimation(trans);

                        // Example: with estimated layer 4, only the item with iLayerIndex 5 is
                        // clickable, and only when no mop-up is running (start time 0) does the
                        // parent's target effect move over its slot.
                        if (ConquestTower.Instance.GetEstimatedLayer() + 1 == mLayerConfig.iLayerIndex)
                        {
                            UIEventListener.Get(trans.FindChild(EncodedStringCache.GetString924()).gameObject).onClick = OnSoldierClick;
                            if (ConquestTower.Instance.MopUpStartTime == 0)
                            {
                                Vector3 tPos = UnityMiddleWare.WorldToLocalPoint(mTran.parent, mSoldierPos.position);
                                mParent.GetTargetEffect().SetActive(true); 
                                mParent.GetTargetEffect().transform.localPosition = new Vector3(tPos.x, tPos.y, -10);
                            }
                        }
                        else
                        {
                            UIEventListener.Get(trans.FindChild(EncodedStringCache.GetString924()).gameObject).onClick = null;
                        }

                        return;
                    }
                    else
                    {
                        string mn = trans.gameObject.name;
                        GameObject.DestroyImmediate(trans.gameObject);
                        // DestroyImmediate removes the child at once, so the next child now sits
                        // at index i; the decrement makes the loop visit it.
                        i--;
                        if (mParent!=null)
                        {
                            if (!mParent.ContainModeName(mn))
                            {
                                ResourceManager.Instance().UnloadResource(mn);
                            }
                        }
                    }
                }

                // Reached only when no child matched; the soldier arrives later through
                // OnLoadFinish.
                UISoldierFactory.CreateSoldier(sModeName, OnLoadFinish);
            }
        }
    }

    /// <summary>
    /// Ignores a null model and returns early if a child with that name already exists, so repeated
    /// loads don't stack copies. Otherwise it parents the model at scale 0.7 with zero rotation and
    /// position.
    /// </summary>
    private void OnLoadFinish(string model_name, GameObject model)
    {
        if (model != null)
        {
            Transform trans = mSoldierPos.Find(model_name);

            if (trans != null)
            {
                return;
            }
            model.name = model_name;
            model.transform.parent = mSoldierPos;
            model.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            model.transform.localEulerAngles = new Vector3(0, 0, 0);
            model.SetActive(true);
            model.transform.localPosition = Vector3.zero;
            Transform hpPos = model.transform.FindChild(EncodedStringCache.GetString441());
            // Local offset of a marker child inside the model. Example: with tPos.y 100 and
            // hpTran.y 80, the effect goes to y 100 - 80 - 30 = -10.
            Vector3 hpTran = UnityMiddleWare.WorldToLocalPoint(model.transform, hpPos.position);
            // Shifts the animation child down so the marker sits at the slot origin.
            CalculateHeroPos(model.transform);
            SetInitSoldierAnimation(model.transform);

            model.transform.FindChild(EncodedStringCache.GetString924()).gameObject.AddComponent<ClickAudioAttach>().audioType = Palette.Magenta;

            // Same clickable-layer rule as in LoadHero, but here the effect is lowered by the
            // marker height plus 30.
            if (ConquestTower.Instance.GetEstimatedLayer() + 1 == mLayerConfig.iLayerIndex)
            {
                UIEventListener.Get(model.transform.FindChild(EncodedStringCache.GetString924()).gameObject).onClick = OnSoldierClick;
                if (ConquestTower.Instance.MopUpStartTime == 0)
                {
                    Vector3 tPos = UnityMiddleWare.WorldToLocalPoint(mTran.parent, mSoldierPos.position);
                    mParent.GetTargetEffect().SetActive(true); 
                    mParent.GetTargetEffect().transform.localPosition = new Vector3(tPos.x, tPos.y - hpTran.y - 30, -10);
                }
            }
            else
            {
                UIEventListener.Get(model.transform.FindChild(EncodedStringCache.GetString924()).gameObject).onClick = null;
            }
        }
    }

    /// <summary>
    /// During a mop-up past layer 1, the clip depends on the object's name. For the first name, the
    /// slot moves to x 0 and a clip is queued once at speed 100. For the second name, a clip loops
    /// only if it exists. Every other case loops a default clip.
    /// </summary>
    private void SetInitSoldierAnimation(Transform soidTran)
    {
        SmoothMoves.BoneAnimation ba = soidTran.FindChild(EncodedStringCache.GetString439()).GetComponent<SmoothMoves.BoneAnimation>();
        if(ConquestTower.Instance.MopUpStartTime != 0 && ConquestTower.Instance.GetEstimatedLayer() >1)
        {
            if (gameObject.name == EncodedStringCache.GetString923())
            {
                mSoldierPos.localPosition = new Vector3(0, 0, -4);
                ba.wrapMode = WrapMode.Once;
                ba.PlayQueued(EncodedStringCache.GetString925()).speed = 100;
            }
            else if (gameObject.name == EncodedStringCache.GetString926())
            {
                ba.wrapMode = WrapMode.Loop;
                if (ba.AnimationClipExists(EncodedStringCache.GetString440()))
                {
                    ba.Play(EncodedStringCache.GetString440());
                }
            }
            else
            {
                ba.wrapMode = WrapMode.Loop;
                ba.Play(EncodedStringCache.GetString248());
            }
        }
        else
        {
            ba.wrapMode = WrapMode.Loop;
            ba.Play(EncodedStringCache.GetString248());
        }
    }
    
    /// <summary>
    /// Example: if the marker is at local y 120, the animation child's y becomes -120, with x and z
    /// kept.
    /// </summary>
    private void CalculateHeroPos(Transform trans)
    {
        Transform hpPos = trans.FindChild(EncodedStringCache.GetString441());
        Vector3 hpTran = UnityMiddleWare.WorldToLocalPoint(trans, hpPos.position);
        Vector3 pos = trans.FindChild(EncodedStringCache.GetString439()).localPosition;
        trans.FindChild(EncodedStringCache.GetString439()).localPosition = new Vector3(pos.x, -hpTran.y, pos.z);
    }

    /// <summary>
    /// Checks run in order: ignore the click while any move runs, open the buy panel when no
    /// attempts remain, show a notice during a mop-up, and start moving only if the small level
    /// config exists.
    /// </summary>
    private void OnSoldierClick(GameObject go)
    {
        if (mParent.IsHeroMove || mIsMove) { return; }
        if (ConquestTower.Instance.MopUpCount <= 0)
        {
            mBuyDareCountPanel.SetActive(true);
            return;
        }
        if (ConquestTower.Instance.MopUpStartTime != 0)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13793, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        QMSmallLevelConfig slc = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mLayerConfig.iSmallLevelId);
        if (slc != null)
        {
            mParent.GetTargetEffect().SetActive(false);

            MoveHeroModel();
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString563(), EncodedStringCache.GetString927(), ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
        
    }

    /// <summary>
    /// Both tweens last one second: the hero goes to x -20 keeping y and z, and the soldier slot
    /// goes to (20, 0, -4). Only the hero tween has a finish callback. The slot's first child must
    /// be the loaded soldier.
    /// </summary>
    private void MoveHeroModel()
    {
        mHeroModel = mParent.GetHeroModel();
        Vector3 pos = mHeroModel.transform.localPosition;
        pos.x = -20f;
        TweenPosition tp = TweenPosition.Begin(mHeroModel, 1f, pos);
        tp.onFinished = OnHeroMoveFinished;

        TweenPosition.Begin(mSoldierPos.gameObject, 1f, new Vector3(20, 0, -4));
        SmoothMoves.BoneAnimation ba = mHeroModel.transform.GetChild(0).FindChild(EncodedStringCache.GetString439()).GetComponent<SmoothMoves.BoneAnimation>();

        if (ba.AnimationClipExists(EncodedStringCache.GetString440()))
        {
            ba.Play(EncodedStringCache.GetString440());
        }

        SmoothMoves.BoneAnimation enemyAnim = mSoldierPos.transform.GetChild(0).FindChild(EncodedStringCache.GetString439()).GetComponent<SmoothMoves.BoneAnimation>();

        if (enemyAnim.AnimationClipExists(EncodedStringCache.GetString440()))
        {
            enemyAnim.Play(EncodedStringCache.GetString440());
        }
        // Set after the tweens start and cleared in OnHeroMoveFinished, so clicks on any layer are
        // blocked meanwhile.
        mIsMove = true;
        mParent.IsHeroMoveFight = true;
    }

    private void OnHeroMoveFinished(UITweener tween)
    {
        // Unhooks the callback so a later finish of the same tween does not repeat the fight
        // setup.
        tween.onFinished = null;
        QMSmallLevelConfig slc = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mLayerConfig.iSmallLevelId);
        // slc is not null-checked here; OnSoldierClick checked it before starting the move.
        GameContext.GetInstance().SetCurrentInstanceId(slc.iIPinstanceID);
        mSmallLevelId = slc.iICrossID;
        // GameContext decides whether SendFightMessage or Refresh runs afterwards.
        GameContext.GetInstance().ChangeTeamForInstance(slc.iIPinstanceID, SendFightMessage, Refresh);
        // Disables both tween components so they stop driving the objects' positions.
        mHeroModel.GetComponent<TweenPosition>().enabled = false;
        mSoldierPos.GetComponent<TweenPosition>().enabled = false;
        mIsMove = false;
        mParent.IsHeroMoveFight = false;
    }

    private void SendFightMessage()
    {
        GameContext.GetInstance().SendFightRequest(mSmallLevelId);
    }

    /// <summary>
    /// Releases this item's model resource when the row is destroyed.
    /// </summary>
    void OnDestroy()
    {
        if (!string.IsNullOrEmpty(mModelName))
        {
            ResourceManager.Instance().UnloadResource(mModelName);
        }
    }

    /// <summary>
    /// Rebuilds the parent list by calling its Init with false.
    /// </summary>
    private void Refresh()
    {
        mParent.Init(false);
    }

}
