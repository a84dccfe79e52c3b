/*
 * Shows the heroes configured for the current time-limited activity as a row of models. The player
 * browses them by swiping or tapping arrows, and a tap opens a hero's details. GetHeroIDs reads
 * the ID list from config on every call, and mCurIndex indexes both that list and
 * mFightHeroModelList. LoadHero reuses model children already under Hero_Models, requests the rest
 * from UISoldierFactory, and destroys children that are no longer configured. Its OnLoadFinish
 * callback places each new model at x = 400 × index. Each index change tweens the container to the
 * selected model, hides the others, and refreshes the quality effect, name and arrows.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Display;
using Traps;

// 限时arp活动－－展示英雄
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TimeLimitHerosShow : MonoBehaviour
{
    // life cycle

    private void Awake()
    {
        mTran = this.transform;
        mHeroModelTrans = mTran.FindChild("Hero_Models");
        mHeroName_label = transform.parent.FindChild("Hero_Name/Label").GetComponent<QMUILabelExtend>();

        // Each quality has its own effect child, and SetQualityEffect turns on only the one that
        // matches the current hero.
        mHeroQualityEffects = new Dictionary<HERO_QUALITY_TYPE, GameObject>
        {
            { HERO_QUALITY_TYPE.HQT_White, transform.FindChild("Effect_Quality_White").gameObject },
            { HERO_QUALITY_TYPE.HQT_Green, transform.FindChild("Effect_Quality_Green").gameObject },
            { HERO_QUALITY_TYPE.HQT_Blue, transform.FindChild("Effect_Quality_Blue").gameObject },
            { HERO_QUALITY_TYPE.HQT_Purple, transform.FindChild("Effect_Quality_Purple").gameObject },
            { HERO_QUALITY_TYPE.HQT_Orange, transform.FindChild("Effect_Quality_Orange").gameObject }
        };

        mArrow_L = transform.parent.FindChild("Arrow_L").gameObject;
        mArrow_R = transform.parent.FindChild("Arrow_R").gameObject;

        // Press and drag on the same collider together make up the swipe gesture: drag adds up
        // distance, and the release decides the result.
        UIEventListener.Get(transform.Find("Heros_Collider").gameObject).onPress = OnHerosColliderPress;
        UIEventListener.Get(transform.Find("Heros_Collider").gameObject).onDrag = OnHerosColliderDrag;

        UIEventListener.Get(mArrow_L).onClick = OnArrowLClick;
        UIEventListener.Get(mArrow_R).onClick = OnArrowRClick;
    }

    private void OnEnable()
    {
        mTran = this.transform;
        mHeroModelTrans = mTran.FindChild("Hero_Models");

        // The callback is removed in OnDisable, so team-change messages reload models only while
        // this view is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CMD_TO_GC_CHANGEPLAYER_TEAM_SUCCESS, ChangeTeamSuccess);
        LoadHero();
        // Needs at least one hero ID and mCurIndex in range, because the refresh methods index
        // GetHeroIDs() directly.
        DoOnHeroChange();
    }

    private void DoOnHeroChange()
    {
        SetQualityEffect();
        ShowHeroName();
        SetArrowsState();
    }

    private void SetQualityEffect()
    {
        List<int> herosConfigList = GetHeroIDs();
        GameConfig.QMHeroUnlockConfig unlockHeroConfig = QMConfigCenter.Instance
            .HeroUnlockManager.GetHeroUnlockConf(herosConfigList[mCurIndex]);
        // If the quality is not one of the five keys, the loop below turns every effect off.
        HERO_QUALITY_TYPE qualityType = ConfigTypeConverter.ConvertHeroQuality(unlockHeroConfig.iHero_quality);
        foreach (HERO_QUALITY_TYPE tempQualityType in mHeroQualityEffects.Keys)
        {
            mHeroQualityEffects[tempQualityType].SetActive(tempQualityType == qualityType);
        }
    }


    private void ShowHeroName()
    {
        int heroID = GetHeroIDs()[mCurIndex];
        string coloredName = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ERT_Hero, heroID);
        mHeroName_label.SetText(coloredName);
    }

    private void SetArrowsState()
    {
        // Scale zero hides an arrow at an end of the list. With three heroes, index 0 hides the
        // left arrow and index 2 hides the right one; with one hero both are hidden.
        mArrow_L.transform.localScale = mCurIndex == 0 ? Vector3.zero : Vector3.one;
        mArrow_R.transform.localScale = mCurIndex == GetHeroIDs().Count - 1 ? Vector3.zero : Vector3.one;
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.CMD_TO_GC_CHANGEPLAYER_TEAM_SUCCESS, ChangeTeamSuccess);
    }

    private void OnDestroy()
    {
        // Pending model loads are not reset before this point, so the release below is driven only
        // by the names from the last LoadHero.
        UISoldierFactory.ClearSoldierDelegate();

        // Releases the models named by the last LoadHero.
        ResourceManager.Instance().KeepOnlyResources(mAllFightModelName);
    }

    /// <summary>
    /// 点击阵容头像按钮之后切换主角模型
    /// </summary>
    /// <param name="heroIndex">第几排按钮</param>
    private void MoveVierHeroModel(int heroIndex)
    {
        // Only x is targeted, so the container keeps its original y and z.
        Vector3 heroModelOriPos = mHeroModelTrans.localPosition;
        // A null slot means that model is still loading; nothing moves and the other models keep
        // their visibility.
        if (heroIndex < mFightHeroModelList.Count && mFightHeroModelList[heroIndex] != null)
        {
            GameObject targetModel = mFightHeroModelList[heroIndex];

            Vector3 cur_model_pos = targetModel.transform.localPosition;
            // The container moves to -200 minus the model's x. For example, index 2 (model x 800)
            // gives a target of -1000, and the two positions add up to -200.
            TweenPosition.Begin(mHeroModelTrans.gameObject, 0.2f, new Vector3(-200 - cur_model_pos.x, heroModelOriPos.y, heroModelOriPos.z));

            // 将其他的人物模型隐藏
            HideInRelativeHero(heroIndex);
        }
    }

    /// <summary>
    /// 将其他的人物模型隐藏(因为现在多了一个容器进行放置场景上方的人物模型)
    /// </summary>
    private void HideInRelativeHero(int curFightIndex)
    {
        if (mFightHeroModelList != null)
        {
            for (int i = 0; i < mFightHeroModelList.Count; i++)
            {
                if (mFightHeroModelList[i] != null)
                {
                    if (i == curFightIndex)
                    {
                        mFightHeroModelList[i].SetActive(true);
                    }
                    else
                    {
                        mFightHeroModelList[i].SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 登陆界面阵容改变
    /// </summary>
    void ChangeTeamSuccess(int result, object obj)
    {
        // Only result 0 reloads. mCurIndex is not reset, so the selection stays the same across a
        // reload.
        if (result == 0)
        {
            LoadHero();
        }
    }

    /// <summary>
    /// 加载主角模型
    /// </summary>
    void LoadHero()
    {
        List<int> herosConfigList = GetHeroIDs();
        // One null slot per hero ID lets async loads write by index and lets MoveVierHeroModel
        // tell a pending model apart.
        mFightHeroModelList.Clear();
        for (int i = 0; i < herosConfigList.Count; i++)
        {
            mFightHeroModelList.Add(null);
        }

        mLoadingHeroList.Clear();
        // Names both loaded and pending models; the cleanup below and OnDestroy use it as the set
        // to keep.
        mAllFightModelName.Clear();
        List<string> jobModelNameList = new List<string>();
        for (int i = 0; i < herosConfigList.Count; i++)
        {
            HeroConfig curheroconfig = QMConfigCenter.Instance
                .HeroConfigManager.GetHeroConfig(herosConfigList[i]);

            if (curheroconfig != null)
            {
                string model_name = curheroconfig.ModelName;
                // A child already named after the model is reused instead of loaded again.
                Transform loaded_hero_model = mHeroModelTrans.FindChild(model_name);

                //解决attach组件报null错误
                if (loaded_hero_model == null)
                {
                    // Records which slot the asynchronously loaded model must fill in
                    // OnLoadFinish.
                    mLoadingHeroList.Add(model_name, i);
                    jobModelNameList.Add(model_name);
                }
                else
                {
                    loaded_hero_model.gameObject.SetActive(true);
                    loaded_hero_model.FindChild("Mesh").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
                    loaded_hero_model.FindChild("Mesh").GetComponent<SmoothMoves.BoneAnimation>().Play("idle01");

                    HeroModelAnimation modeanim = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(loaded_hero_model.gameObject);

                    modeanim.ChangeModel();
                    mFightHeroModelList[i] = loaded_hero_model.gameObject;
                }
                mAllFightModelName.Add(model_name);
            }
        }

        // Loads are requested only for models that were not found; each one reports back through
        // OnLoadFinish.
        if (jobModelNameList.Count > 0)
        {
            UISoldierFactory.CreateSoldierList(jobModelNameList, OnLoadFinish);
        }

        //清除未加载完的模型
        for (int i = 0; i < mHeroModelTrans.childCount; i++)
        {
            Transform childModel = mHeroModelTrans.GetChild(i);

            if (!mAllFightModelName.Contains(childModel.gameObject.name))
            {
                ResourceManager.Instance().UnloadResource(childModel.gameObject.name);
                GameObject.DestroyImmediate(childModel.gameObject);
                --i;
            }
        }
    }

    private void OnLoadFinish(string model_name, GameObject model)
    {
        // A model whose name the latest LoadHero did not request, or a null model, is ignored.
        if (model != null && mLoadingHeroList.ContainsKey(model_name))
        {
            Transform loaded_hero_model = mHeroModelTrans.FindChild(model_name);
            // If a model with this name is already attached, the new instance is not parented or
            // recorded.
            if (loaded_hero_model != null)
            {
                return;
            }

            int index = mLoadingHeroList[model_name];
            Transform hero_model_root = mHeroModelTrans;
            model.name = model_name;
            model.transform.parent = hero_model_root;
            NGUITools.SetLayer(model, LayerMask.NameToLayer("UInterface"));
            model.transform.localScale = new Vector3(1.35f, 1.35f, 1.0f);
            model.transform.localEulerAngles = new Vector3(0, 180, 0);
            model.SetActive(true);
            // Models are spaced 400 apart by slot. The y offset lowers each model by the height of
            // its MouthPos child.
            model.transform.localPosition = new Vector3(400 * index, -CalculateHeroPos(model.transform), 0);
            model.transform.FindChild("Mesh").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            model.transform.FindChild("Mesh").GetComponent<SmoothMoves.BoneAnimation>().Play("idle01");

            HeroModelAnimation modeanim = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(model);
            modeanim.ChangeModel();
            mFightHeroModelList[index] = model;
        }
    }


    /// <summary>
    /// 根据model身上的口型计算出在local坐标系中的高度
    /// </summary>
    float CalculateHeroPos(Transform trans)
    {
        // Each model must have a MouthPos child.
        Transform mouthPost = trans.FindChild("MouthPos");
        return UnityMiddleWare.WorldToLocalPoint(trans, mouthPost.position).y;
    }


    /// <summary>
    /// Builds a new list on each call from the first iHerosAmount entries of the activity's
    /// HerosList. It returns an empty list when there is no config.
    /// </summary>
    private List<int> GetHeroIDs()
    {
        List<int> heros = new List<int>();

        GameConfig.QMTimeLimitHerosShowConfig config = QMConfigCenter
            .Instance.LimitTimeHerosShowConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());

        if (config != null)
        {
            for (int i = 0; i < config.iHerosAmount; i++)
            {
                heros.Add(config.HerosList[i]);
            }
        }

        return heros;
    }

    #region GESTURE

    private void OnHerosColliderPress(GameObject go, bool pressed)
    {
        if (pressed)
        {
            mDraggedDistance = 0.0f;
        }
        else
        {
            // A rightward drag of more than 50 selects the previous hero, and a leftward drag of
            // more than 50 the next. A smaller move counts as a tap, opens the details, and still
            // refreshes the current index below.
            if (mDraggedDistance > 50)
            {
                mCurIndex--;
                if (mCurIndex < 0)
                {
                    mCurIndex = 0;
                    // At either end the index is clamped and nothing is refreshed.
                    return;
                }
            }
            else if (mDraggedDistance < -50)
            {
                mCurIndex++;
                // LoadHero sizes mFightHeroModelList to the ID count, so this bound matches the
                // arrows' bound.
                if (mCurIndex > mFightHeroModelList.Count - 1)
                {
                    mCurIndex = mFightHeroModelList.Count - 1;
                    return;
                }
            }
            else
            {
                ShowHeroDetail();
            }
            MoveVierHeroModel(mCurIndex);
            DoOnHeroChange();
        }
    }

    private void ShowHeroDetail()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_UNKNOWN, SCREEN_TYPE.ST_HERO_DETAIL);
        GameObject goHeroDetail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_DETAIL);
        // The detail screen gets a Hero built from the currently selected ID.
        Hero heroDetailParameter = new Hero(GetHeroIDs()[mCurIndex]);
        goHeroDetail.GetComponent<HeroDetailUI>().Init(heroDetailParameter, false);
    }

    private void OnHerosColliderDrag(GameObject go, Vector2 deltaDistance)
    {
        // Only horizontal movement counts; the total is reset on each press.
        mDraggedDistance += deltaDistance.x;
    }

    private void OnArrowLClick(GameObject go)
    {
        // The bounds check matches the swipe handler: at the first hero the index stays 0 and
        // nothing refreshes.
        mCurIndex--;
        if (mCurIndex < 0)
        {
            mCurIndex = 0;
            return;
        }
        MoveVierHeroModel(mCurIndex);
        DoOnHeroChange();
    }

    private void OnArrowRClick(GameObject go)
    {
        mCurIndex++;
        // At the last hero the index stays at Count - 1 and nothing refreshes.
        if (mCurIndex > GetHeroIDs().Count - 1)
        {
            mCurIndex = GetHeroIDs().Count - 1;
            return;
        }
        MoveVierHeroModel(mCurIndex);
        DoOnHeroChange();
    }

    #endregion

    /// <summary>
    /// Slots line up with GetHeroIDs; a null slot means the model is not loaded yet.
    /// </summary>
    private List<GameObject> mFightHeroModelList = new List<GameObject>(); //主角人物模型
    /// <summary>
    /// Maps each requested model name to its slot; LoadHero clears it on every call.
    /// </summary>
    private Dictionary<string, int> mLoadingHeroList = new Dictionary<string, int>();
    private Transform mTran;
    //主角人物模型根对象
    private Transform mHeroModelTrans;
    private Dictionary<HERO_QUALITY_TYPE, GameObject> mHeroQualityEffects;
    private QMUILabelExtend mHeroName_label;
    private GameObject mArrow_L, mArrow_R;

    /// <summary>
    /// Sum of horizontal drag deltas since the last press.
    /// </summary>
    private float mDraggedDistance;
    /// <summary>
    /// Index of the selected hero; nothing resets it on enable or reload.
    /// </summary>
    private int mCurIndex;
    private List<string> mAllFightModelName = new List<string>();
}
