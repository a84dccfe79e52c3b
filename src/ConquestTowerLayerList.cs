/*
 * Drives the conquest tower's three-layer view: it takes the current layer's config and the two
 * after it, fills the three layer items and their alternating backgrounds, then places or animates
 * the hero on top. OnEnable registers protocol callbacks, and successful data, reset and fast-pass
 * responses all lead into Init. Init stops every running coroutine and tween, chooses a
 * HeroPositionMode and starts the init coroutine. That coroutine can play a mop-up climb, then
 * rebuilds the view and loads the hero model, on first use through an asynchronous factory
 * callback. SetHeroPosition then places the hero according to the mode; hero columns alternate by
 * layer parity, odd layers at x -65 and even layers at x -265.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Battle2;
using Display;
using Strings;
using Traps;

[ObfuscationAttribute(Exclude = true)]
public class ConquestTowerLayerList : MonoBehaviour
{
    /// <summary>
    /// Chooses how SetHeroPosition places the hero once the view is rebuilt; Init sets one of the
    /// first four, and the fast-start response sets MOP_UP_START.
    /// </summary>
    public enum HeroPositionMode
    {
        NORMAL,
        NORMAL_MOVE,
        MOP_UP,
        MOP_UP_MOVE,
        MOP_UP_START
    }

    /// <summary>
    /// Number of layer slots shown at once; GetViewConquestTowerLayers always fills exactly this
    /// many entries, padding with null, and FillViewConquestTowerLayers reads indexes 0 to 2.
    /// </summary>
    private const int VIEW_LAYER_COUNT = 3;

    private Transform mTran;
    /// <summary>
    /// Holder of the hero model; the model is always read as its first child, while tweens move
    /// this holder.
    /// </summary>
    private Transform mHeroPos;
    private Transform mLayers;
    /// <summary>
    /// Layer items for slots 0, 1 and 2 of mViewConquestTowerLayerList, in that order.
    /// </summary>
    private Transform mCLayer;
    private Transform mNLayer1;
    private Transform mNLayer2;

    public Texture2D LayerBack1;
    public Texture2D LayerBack2;

    /// <summary>
    /// True while the two-second normal climb tween runs; cleared by OnHeroMoveOver, StopAllMove
    /// and OnEnable.
    /// </summary>
    public bool IsHeroMove = false;

    private QMParticleBehaviour mEffect;

    private HeroPositionMode mHeroMode;

    private GameObject mTargetEffect;

    /// <summary>
    /// Window of three configs from the full ordered list, holding null for slots past the end of
    /// the tower.
    /// </summary>
    private List<GameConfig.QMConquestTowerSmallLevelConfig> mViewConquestTowerLayerList = new List<GameConfig.QMConquestTowerSmallLevelConfig>();

    /// <summary>
    /// Cleared by StopAllMove and by every CHALL_PVE_START_RESP; this class never sets it to true.
    /// </summary>
    public bool IsHeroMoveFight = false;

    /// <summary>
    /// Monster model names for the non-null slots of the window, checked by ContainModeName; it can
    /// hold fewer than three names, and repeats when slots share a model.
    /// </summary>
    private List<string> mSoldierModeNameList = new List<string>();

    void Awake()
    {
        // Child lookups are cached here; Awake runs before OnEnable, so they are ready when
        // OnEnable calls Init.
        mTran = transform;

        mLayers = mTran.FindChild(EncodedStringCache.LayersNode());
        mCLayer = mLayers.FindChild(EncodedStringCache.CurrentLayerNode());
        mNLayer1 = mLayers.FindChild(EncodedStringCache.NextLayer1Node());
        mNLayer2 = mLayers.FindChild(EncodedStringCache.NextLayer2Node());

        mHeroPos = mTran.FindChild(EncodedStringCache.HeroPosNode());

        mEffect = mTran.FindChild(EncodedStringCache.EffectNode()).GetComponent<QMParticleBehaviour>();
        mTargetEffect = mTran.FindChild(EncodedStringCache.TargetEffectNode()).gameObject;
    }

    void OnEnable()
    {
        IsHeroMove = false;

        // Each message ID registered here has a matching TriggerHandler call in OnDisable. Raise,
        // view-reset, reset and fast-pass responses all end in Init(false); the fast-start and
        // PvE-start responses only change hero state.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.RAISE_CT_PROTOCOL_REQ, new ProtocolHandlerBase.ProtocolDelegate(GetDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CT_VIEW_RESET_RAISE_RESP, new ProtocolHandlerBase.ProtocolDelegate(ResetSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CT_RESET_RESP, new ProtocolHandlerBase.ProtocolDelegate(GetDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CT_FAST_PASS_RESP, new ProtocolHandlerBase.ProtocolDelegate(GetDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CT_FAST_START_RESP, new ProtocolHandlerBase.ProtocolDelegate(MopUpStartSuccess));

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CHALL_PVE_START_RESP, new ProtocolHandlerBase.ProtocolDelegate(PveStartSuccess));

        // Stops the looping effect left from an earlier activation. The view is rebuilt here only
        // when ConquestTower.Instance.IsFinished; otherwise it waits for one of the responses
        // above.
        mEffect.Stop();

        if(ConquestTower.Instance.IsFinished)
        {
            Init(false);
        }
    }

    /// <summary>
    /// Mode priority: an explicit mop-up request wins, then a non-zero MopUpStartTime, then a
    /// pending IsOpen flag, else NORMAL. StopAllMove runs first so coroutines and tweens from an
    /// earlier Init cannot keep moving the hero after the new placement.
    /// </summary>
    public void Init(bool isMopUp)
    {
        StopAllMove();

        if (isMopUp)
        {
            mHeroMode = HeroPositionMode.MOP_UP_MOVE;
        }
        else if(ConquestTower.Instance.MopUpStartTime != 0)
        {
            mHeroMode = HeroPositionMode.MOP_UP;
        }
        else if(ConquestTower.Instance.IsOpen)
        {
            mHeroMode = HeroPositionMode.NORMAL_MOVE;
            // Cleared so the climb plays only once; later Init calls in the same state fall
            // through to NORMAL.
            ConquestTower.Instance.IsOpen = false;
        }
        else
        {
            mHeroMode = HeroPositionMode.NORMAL;
        }

        StartCoroutine(init());
    }

    /// <summary>
    /// Only MOP_UP_MOVE yields before the rebuild; in every other mode the coroutine reaches the
    /// rebuild within the StartCoroutine call itself.
    /// </summary>
    IEnumerator init()
    {
        if(mHeroMode == HeroPositionMode.MOP_UP_MOVE)
        {
            mEffect.Stop();

            int currentLayer = ConquestTower.Instance.GetEstimatedLayer();
            Vector3 vec = mHeroPos.transform.localPosition;
            // Above layer 1 the soldier stands on mNLayer1 and the hero climbs to the mNLayer2 row
            // while the whole stack scrolls to y -100; at layer 1 or below the soldier is on
            // mCLayer and the hero climbs to the mNLayer1 row.
            if (ConquestTower.Instance.GetEstimatedLayer() > 1)
            {
                Transform soldierTran = mNLayer1.FindChild(EncodedStringCache.SoldierPosNode()).GetChild(0);
                soldierTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Once;
                // WrapMode.Once with speed 10 makes the queued rest animation play through a
                // single time, quickly.
                soldierTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().PlayQueued(EncodedStringCache.RestShieldAnim()).speed = 10f;

                // First step runs along the previous layer's column. Example: currentLayer 3 gives
                // (3-1)%2 == 0, so x = -265; the second step targets 3%2 != 0, so x = -65, and
                // since -65 > -265 the hero gets yaw 180.
                vec.x = (currentLayer - 1) % 2 != 0 ? -65 : -265;
                Transform heroTran = mHeroPos.GetChild(0);
                heroTran.localEulerAngles = Vector3.zero;
                heroTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());
                TweenPosition.Begin(mHeroPos.gameObject, 0.5f, vec);
                // Waits out the 0.5 second tween so the reached position becomes the base for the
                // second tween.
                yield return new WaitForSeconds(0.5f);
                Vector3 targetVec = mHeroPos.transform.localPosition;
                targetVec.x = currentLayer % 2 != 0 ? -65 : -265;
                targetVec.y = mNLayer2.localPosition.y;
                if (targetVec.x > vec.x)
                {
                    mHeroPos.GetChild(0).localEulerAngles = new Vector3(0f, 180f, 0f);
                }
                else
                {
                    mHeroPos.GetChild(0).localEulerAngles = Vector3.zero;
                }
                TweenPosition.Begin(mHeroPos.gameObject, 1f, targetVec);
                // After the rebuild, MopUpHeroMove snaps mLayers back to y 50, so this scroll only
                // lasts for the climb.
                TweenPosition.Begin(mLayers.gameObject, 1f, new Vector3(0f, -100f, 0f));
            }
            else
            {
                Transform soldierTran = mCLayer.FindChild(EncodedStringCache.SoldierPosNode()).GetChild(0);
                soldierTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Once;
                soldierTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().PlayQueued(EncodedStringCache.RestShieldAnim()).speed = 10f;

                vec.x = (currentLayer - 1) % 2 != 0 ? -65 : -265;
                Transform heroTran = mHeroPos.GetChild(0);
                heroTran.localEulerAngles = Vector3.zero;
                heroTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());

                TweenPosition.Begin(mHeroPos.gameObject, 0.5f, vec);
                yield return new WaitForSeconds(0.5f);
                Vector3 targetVec = mHeroPos.transform.localPosition;
                targetVec.x = currentLayer % 2 != 0 ? -65 : -265;
                targetVec.y = mNLayer1.localPosition.y;
                if (targetVec.x > vec.x)
                {
                    mHeroPos.GetChild(0).localEulerAngles = new Vector3(0f, 180f, 0f);
                }
                else
                {
                    mHeroPos.GetChild(0).localEulerAngles = Vector3.zero;
                }
                TweenPosition.Begin(mHeroPos.gameObject, 1f, targetVec);
            }
            // Waits for the one-second climb tweens before the rebuild replaces the animated
            // positions.
            yield return new WaitForSeconds(1f);
        }

        // Must run before filling, because FillViewConquestTowerLayers indexes the window this
        // builds.
        GetViewConquestTowerLayers();

        FillViewConquestTowerLayers();

        LoadHero();

        yield return 0;
    }

    /// <summary>
    /// Builds a window of three consecutive configs starting at the current layer's position in the
    /// full list. Example: with five configs and the current one at index 2, the window is entries
    /// 2, 3 and 4; at index 3 it is 3, 4 and null.
    /// </summary>
    private void GetViewConquestTowerLayers()
    {
        mViewConquestTowerLayerList.Clear();

        List<GameConfig.QMConquestTowerSmallLevelConfig> con = QMConfigCenter.Instance.ConquestTowerLevelManager.GetAllConquestTowerLevel();
        int currentID = ConquestTower.Instance.GetEstimatedLayer();
        GameConfig.QMConquestTowerSmallLevelConfig config = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(currentID);

        int index = 0;

        // When no config exists for the current ID, index stays 0 and the window shows the first
        // three configs.
        if (null != config)
        {
            index = con.IndexOf(config);

            // At the top layer the window starts one earlier. Example: with the top config at
            // index N-1 the window becomes N-2, N-1 and null instead of N-1, null and null.
            if (currentID == QMConquestTowerLevelManager.MAX_LAYER)
                index--;

        }

        for(int i = 0; i < VIEW_LAYER_COUNT; ++i)
        {
            if (index + i < con.Count)
            {
                mViewConquestTowerLayerList.Add(con[index + i]);
            }
            else
            {
                mViewConquestTowerLayerList.Add(null);
            }
        }

        // Rebuilt from the window each time so ContainModeName only matches models of the layers
        // now shown.
        mSoldierModeNameList.Clear();

        for(int i = 0; i < mViewConquestTowerLayerList.Count; ++i)
        {
            GameConfig.QMConquestTowerSmallLevelConfig tower_lev_conf = mViewConquestTowerLayerList[i];
            // A null slot, or a missing small-level or monster config, adds no name rather than a
            // placeholder.
            if(tower_lev_conf != null)
            {
                GameConfig.QMSmallLevelConfig lev_conf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(tower_lev_conf.iSmallLevelId);
                if(lev_conf != null)
                {
                    int monster_id = lev_conf.iMonsterId;
                    MonsterConfig monster_conf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, 0);
                    if(monster_conf != null)
                    {
                        string model_name = monster_conf.ModelName;
                        mSoldierModeNameList.Add(model_name);
                    }
                }
            }
        }
    }

    private void FillViewConquestTowerLayers()
    {
        // A null window entry is passed straight to the item's Init.
        mCLayer.GetComponent<ConquestTowerLayerItem>().Init(mViewConquestTowerLayerList[0], this);
        mNLayer1.GetComponent<ConquestTowerLayerItem>().Init(mViewConquestTowerLayerList[1], this);
        mNLayer2.GetComponent<ConquestTowerLayerItem>().Init(mViewConquestTowerLayerList[2], this);


        Transform loser = mLayers.FindChild(EncodedStringCache.LoserNode());

        // Backgrounds alternate so neighbouring rows differ. Example: layer 4 (even, non-zero)
        // gives LayerBack2, LayerBack1, LayerBack2; layer 0 or 3 gives the reverse. The loser node
        // always gets the same texture as mNLayer1.
        if (ConquestTower.Instance.GetEstimatedLayer() != 0 && ConquestTower.Instance.GetEstimatedLayer() % 2 == 0)
        {
            mCLayer.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack2;
            mNLayer1.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack1;
            mNLayer2.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack2;

            loser.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack1;
        }
        else
        {
            mCLayer.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack1;
            mNLayer1.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack2;
            mNLayer2.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack1;

            loser.FindChild(EncodedStringCache.BackgroundNode()).GetComponent<UITexture>().mainTexture = LayerBack2;
        }
    }

    void OnDisable()
    {
        // Calls TriggerHandler for the same six message IDs registered in OnEnable; keep both
        // lists in step when adding a message.
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CT_VIEW_RESET_RAISE_RESP);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CT_RESET_RESP);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.RAISE_CT_PROTOCOL_REQ);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CT_FAST_PASS_RESP);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CT_FAST_START_RESP);

        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CHALL_PVE_START_RESP);
    }

    /// <summary>
    /// Shared by three message IDs; only a zero result rebuilds, any other result leaves the view
    /// as it is.
    /// </summary>
    private void GetDataSuccess(int result, object obj)
    {
        if(result == 0)
        {
            Init(false);
        }
    }

    /// <summary>
    /// Cancels every coroutine on this component (init, MopUpHeroMove, MopUpStartHeroMove) and
    /// disables the hero and soldier-slot tweens, so that a tween still running cannot overwrite
    /// positions set by the next placement. Each lookup is null-checked, so a missing transform or
    /// soldier slot only skips that part.
    /// </summary>
    private void StopAllMove()
    {
        StopAllCoroutines();
        if (mHeroPos != null)
        {
            TweenPosition Tween = mHeroPos.GetComponent<TweenPosition>();
            if (Tween != null)
            {
                Tween.enabled = false;
            }
        }

        if (mCLayer != null)
        {
            Transform CLayer = mCLayer.FindChild(EncodedStringCache.SoldierPosNode());
            if (CLayer != null)
            {
                TweenPosition Tween = CLayer.GetComponent<TweenPosition>();
                if (Tween != null)
                {
                    Tween.enabled = false;
                }
            }
        }

        if (mNLayer1 != null)
        {
            Transform NLayer1 = mNLayer1.FindChild(EncodedStringCache.SoldierPosNode());
            if (NLayer1 != null)
            {
                TweenPosition Tween = NLayer1.GetComponent<TweenPosition>();
                if (Tween != null)
                {
                    Tween.enabled = false;
                }
            }
        }

        if (mNLayer2 != null)
        {
            Transform NLayer2 = mNLayer2.FindChild(EncodedStringCache.SoldierPosNode());
            if (NLayer2 != null)
            {
                TweenPosition Tween = NLayer2.GetComponent<TweenPosition>();
                if (Tween != null)
                {
                    Tween.enabled = false;
                }
            }
        }

        // Both flags are reset because the moves they track have just been cut off.
        IsHeroMove = false;
        IsHeroMoveFight = false;
    }

    /// <summary>
    /// Plays the start move directly through SetHeroPosition without rebuilding the view; a
    /// non-zero result changes nothing.
    /// </summary>
    private void MopUpStartSuccess(int result, object obj)
    {
        if(result == 0)
        {
            mTargetEffect.gameObject.SetActive(false);
            mHeroMode = HeroPositionMode.MOP_UP_START;
            SetHeroPosition();
        }
    }

    private void ResetSuccess(int result, object obj)
    {
        if(result == 0)
        {
            Init(false);
        }
    }

    /// <summary>
    /// Reuses a hero child if one exists; otherwise it asks UISoldierFactory for the model of the
    /// first fight hero and continues in OnLoadFinish. Both paths end in SetHeroPosition,
    /// synchronously only in the first case.
    /// </summary>
    private void LoadHero()
    {
        mHeroPos.gameObject.SetActive(true);

        if (mHeroPos.childCount != 0)
        {
            mHeroPos.GetChild(0).gameObject.SetActive(true);
            // Resets yaw to 180, which the moves and OnHeroMoveOver also use as the resting
            // facing.
            mHeroPos.GetChild(0).localEulerAngles = new Vector3(0f, 180f, 0f);

            SmoothMoves.BoneAnimation movement = mHeroPos.GetChild(0).FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>();
            movement.wrapMode = WrapMode.Loop;
            movement.Play(EncodedStringCache.GetString248());
            
            SetHeroPosition();
        }
        else
        {
            Hero smallhero = GameContext.Instance().PlayerData().GetFightHero(FIGHT_EQUIP_INDEX.FIRST);
            string model_name = smallhero.Config().ModelName;
            UISoldierFactory.CreateSoldier(model_name, new UISoldierFactory.CreateSoldierDelegate(OnLoadFinish));
        }
    }

    /// <summary>
    /// A null model is ignored. If a child with the same name is already attached, the new model is
    /// not parented and SetHeroPosition is not called a second time.
    /// </summary>
    private void OnLoadFinish(string model_name, GameObject model)
    {
        if(model != null)
        {
            Transform target = mHeroPos.Find(model_name);
            if (target != null)
                return;

            model.name = model_name;
            model.transform.parent = mHeroPos;
            // Scaled to 0.8 on x and y and placed at the holder's origin, so the holder's tweens
            // alone decide where it stands.
            model.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            model.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
            model.SetActive(true);
            model.transform.localPosition = Vector3.zero;
            
            // Aligns the model's anchor before the idle animation starts and the hero is placed.
            CalculateHeroPos(model.transform);

            SmoothMoves.BoneAnimation movement = model.transform.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>();
            movement.wrapMode = WrapMode.Loop;
            movement.Play(EncodedStringCache.GetString248());

            SetHeroPosition();
        }
    }

    /// <summary>
    /// Covers all five modes; each case either places the hero at once or starts a coroutine that
    /// animates it.
    /// </summary>
    private void SetHeroPosition()
    {
        switch(mHeroMode)
        {
            case HeroPositionMode.NORMAL: SetHeroNormalPosition(); break;
            case HeroPositionMode.NORMAL_MOVE: SetHeroNormalMovePosition(); break;
            case HeroPositionMode.MOP_UP: SetHeroMopUpPosition(); break;
            case HeroPositionMode.MOP_UP_MOVE: SetHeroMopUpMovePosition(); break;
            case HeroPositionMode.MOP_UP_START: SetHeroMopUpStartPosition(); break;
        }
    }

    
    /// <summary>
    /// Static placement: stack at y 50, hero column by parity, row mCLayer for layer 0 and mNLayer1
    /// otherwise. Example: layer 0 is even, so x -265 on the mCLayer row; layer 5 gives x -65 on
    /// the mNLayer1 row.
    /// </summary>
    private void SetHeroNormalPosition()
    {
        mEffect.Stop();
        mLayers.localPosition = new Vector3(0f, 50f, 0f);

        Vector3 vec = mHeroPos.transform.localPosition;
        int currentLayer = ConquestTower.Instance.GetEstimatedLayer();
        if (currentLayer % 2 != 0)
        {
            vec.x = -65f;
        }
        else
        {
            vec.x = -265f;
        }
        if (currentLayer == 0)
        {
            vec.y = mCLayer.localPosition.y;
        }
        else
        {
            vec.y = mNLayer1.localPosition.y;
        }
        mHeroPos.transform.localPosition = vec;
    }

    /// <summary>
    /// At the top layer only a notice is shown and the hero stays where it is. Otherwise the hero
    /// snaps to the previous layer's column on the mCLayer row and tweens for two seconds to the
    /// current column on the mNLayer1 row, while the stack tweens from y 150 down to 50, ending in
    /// the NORMAL placement.
    /// </summary>
    private void SetHeroNormalMovePosition()
    {
        mEffect.Stop();
        Vector3 vec = mHeroPos.transform.localPosition;
        int currentLayer = ConquestTower.Instance.GetEstimatedLayer();

        if(currentLayer == QMConquestTowerLevelManager.MAX_LAYER)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.NoticeTitle(), 13802, ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }

        if (currentLayer != QMConquestTowerLevelManager.MAX_LAYER)
        {
            vec.x = (currentLayer - 1) % 2 != 0 ? -65 : -265;
            vec.y = mCLayer.localPosition.y;
            mHeroPos.transform.localPosition = vec;
            Vector3 targetvec = mHeroPos.transform.localPosition;
            targetvec.x = currentLayer % 2 != 0 ? -65 : -265;
            targetvec.y = mNLayer1.localPosition.y;

            mLayers.localPosition = new Vector3(0f, 150f, 0f);
            // Stays true until OnHeroMoveOver runs from this tween's onFinished.
            IsHeroMove = true;
            TweenPosition heroTween = TweenPosition.Begin(mHeroPos.gameObject, 2f, targetvec);
            TweenPosition.Begin(mLayers.gameObject, 2f, new Vector3(0f, 50f, 0f));

            // The hero faces along the direction of travel: yaw 180 when moving to a larger x,
            // zero otherwise.
            if (targetvec.x > vec.x)
            {
                mHeroPos.GetChild(0).localEulerAngles = new Vector3(0f, 180f, 0f);
            }
            else
            {
                mHeroPos.GetChild(0).localEulerAngles = Vector3.zero;
            }
            mHeroPos.GetChild(0).FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());
            // Assigned after Begin; the tween advances in later frames, so the callback is in
            // place before it finishes.
            heroTween.onFinished = OnHeroMoveOver;
        }
    }

    /// <summary>
    /// Ongoing mop-up with no animation: hero centred at x 0, the soldier slot of the matching row
    /// pulled to the centre at z -4, and the looping effect placed on that row. Layer 0 uses the
    /// mCLayer row with the effect lowered to y -155; other layers use mNLayer1.
    /// </summary>
    private void SetHeroMopUpPosition()
    {
        Vector3 vec = mHeroPos.transform.localPosition;
        int currentLayer = ConquestTower.Instance.GetEstimatedLayer();
        vec.x = 0f;
        if (currentLayer == 0)
        {
            vec.y = mCLayer.localPosition.y;
            mEffect.transform.localPosition = new Vector3(0f, -155f, -60f);
            mCLayer.FindChild(EncodedStringCache.SoldierPosNode()).localPosition = new Vector3(0f, 0f, -4f);
        }
        else
        {
            vec.y = mNLayer1.localPosition.y;
            mEffect.transform.localPosition = new Vector3(0f, 0f, -60f);
            mNLayer1.FindChild(EncodedStringCache.SoldierPosNode()).localPosition = new Vector3(0f, 0f, -4f);
        }
        mHeroPos.transform.localPosition = vec;
        mEffect.PlayLoop();
    }

    private void SetHeroMopUpMovePosition()
    {
        StartCoroutine(MopUpHeroMove());
    }
    
    private void SetHeroMopUpStartPosition()
    {
        StartCoroutine(MopUpStartHeroMove());
    }
    
    /// <summary>
    /// Yields one frame first, then snaps the stack to y 50 and the hero to the current column on
    /// the mNLayer1 row. The hero and that row's soldier slot then both tween to the centre over
    /// half a second, and the effect loops once they arrive.
    /// </summary>
    IEnumerator MopUpHeroMove()
    {
        yield return 0;
        int currentLayer = ConquestTower.Instance.GetEstimatedLayer();
        mEffect.transform.localPosition = new Vector3(0f, 0f, -60f);
        mLayers.localPosition = new Vector3(0f, 50f, 0f);
        mEffect.Stop();

        Vector3 vec = mHeroPos.transform.localPosition;
        vec.x = currentLayer % 2 != 0 ? -65 : -265;
        vec.y = mNLayer1.localPosition.y;
        mHeroPos.localPosition = vec;

        Transform heroTran = mHeroPos.GetChild(0);
        heroTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());
        heroTran.localEulerAngles = new Vector3(0f, 180f, 0f);

        Vector3 targetVec = mHeroPos.transform.localPosition;
        targetVec.x = 0f;
        TweenPosition.Begin(mHeroPos.gameObject, 0.5f, targetVec);
        TweenPosition.Begin(mNLayer1.FindChild(EncodedStringCache.SoldierPosNode()).gameObject, 0.5f, new Vector3(0f, 0f, -4f));
        yield return new WaitForSeconds(0.5f);
        mEffect.PlayLoop();
        heroTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.GetString248());
    }

    /// <summary>
    /// The hero runs to x 0 on its current row over one second while the soldier slot of the
    /// matching row (mCLayer at layer 0, else mNLayer1) runs to the centre. Without a hero child,
    /// only the wait and the effect loop run.
    /// </summary>
    IEnumerator MopUpStartHeroMove()
    {
        if (mHeroPos.childCount > 0)
        {
            Vector3 vec = mHeroPos.localPosition;
            vec.x = 0f;
            Transform heroTran = mHeroPos.GetChild(0);
            heroTran.localEulerAngles = new Vector3(0f, 180f, 0f);
            heroTran.FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());

            TweenPosition.Begin(mHeroPos.gameObject, 1f, vec);

            int currentLayer = ConquestTower.Instance.GetEstimatedLayer();
            if (currentLayer == 0)
            {
                mEffect.transform.localPosition = new Vector3(0f, -150f, -60f);
                mCLayer.FindChild(EncodedStringCache.SoldierPosNode()).GetChild(0).FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());
                TweenPosition.Begin(mCLayer.FindChild(EncodedStringCache.SoldierPosNode()).gameObject, 1f, new Vector3(0f, 0f, -4f));
            }
            else
            {
                mEffect.transform.localPosition = new Vector3(0f, 0f, -60f);
                mNLayer1.FindChild(EncodedStringCache.SoldierPosNode()).GetChild(0).FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.RunAnim());
                TweenPosition.Begin(mNLayer1.FindChild(EncodedStringCache.SoldierPosNode()).gameObject, 1f, new Vector3(0f, 0f, -4f));
            }
        }
        yield return new WaitForSeconds(1f);
        mEffect.PlayLoop();
    }
    
    private void OnHeroMoveOver(UITweener tween)
    {
        ((TweenPosition)tween).onFinished = null;
        mHeroPos.GetChild(0).localEulerAngles = new Vector3(0f, 180f, 0f);
        mHeroPos.GetChild(0).FindChild(EncodedStringCache.AnchorNode()).GetComponent<SmoothMoves.BoneAnimation>().Play(EncodedStringCache.GetString248());
        IsHeroMove = false;
    }

    /// <summary>
    /// Measures the DoParentNode point's height in the model's local space and sets the anchor's y
    /// to its negative, keeping the anchor's x and z. Example: a point at local y 40 moves the
    /// anchor to y -40.
    /// </summary>
    private void CalculateHeroPos(Transform trans)
    {
        Transform point = trans.FindChild(EncodedStringCache.DoParentNode());
        Vector3 vec = UnityMiddleWare.WorldToLocalPoint(trans, point.position);
        Vector3 anchor = trans.FindChild(EncodedStringCache.AnchorNode()).localPosition;

        trans.FindChild(EncodedStringCache.AnchorNode()).localPosition = new Vector3(anchor.x, -vec.y, anchor.z);
    }

    /// <summary>
    /// Returns the holder that the tweens move, not the model child itself.
    /// </summary>
    public GameObject GetHeroModel()
    {
        return mHeroPos.gameObject;
    }

    public GameObject GetTargetEffect()
    {
        return mTargetEffect;
    }

    /// <summary>
    /// Exact match against the model names of the layers in the current window.
    /// </summary>
    public bool ContainModeName(string modelName)
    {
        return mSoldierModeNameList.Contains(modelName);
    }

    /// <summary>
    /// Clears the flag whatever the result is.
    /// </summary>
    private void PveStartSuccess(int result, object obj)
    {
        IsHeroMoveFight = false;
    }
}
