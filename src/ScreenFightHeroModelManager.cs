/*
 * Shows the 3D model of the hero in the viewed fight slot, on a strip where slots are 400 units
 * apart. Viewing a slot moves the HeroModelsPoint strip, either at once or with a 0.2 second
 * tween, and LoadHero then reuses a model already under the strip or asks UISoldierFactory to
 * create one. OnLoadFinish places and animates the model, then CheckModelAndDestory unloads models
 * of heroes no longer in the fight list. While more than four models remain, it also unloads every
 * model except the viewed one; otherwise it hides them. mAllModelName, filled by that check, is
 * the list kept on destroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using SmoothMoves;
using Traps;
using Battle2;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScreenFightHeroModelManager : MonoBehaviour
{
    private Transform mTran;
    private Transform mHeroModelTrans;

    /// <summary>
    /// Each model is renamed to its ModelName in OnLoadFinish, which lets FindChild and the name
    /// checks find it.
    /// </summary>
    private List<GameObject> mFightHeroModelList = new List<GameObject>();
    /// <summary>
    /// Stays UNKNOWN until a view call, and LoadHero from OnEnable uses whatever value is current.
    /// </summary>
    private FIGHT_EQUIP_INDEX mCurrentViewIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

    private List<string> mAllModelName = new List<string>();

    private void Awake()
    {
        mTran = this.transform;
        mHeroModelTrans = mTran.FindChild("HeroModelsPoint");
    }

    private void OnEnable()
    {
        mTran = this.transform;
        mHeroModelTrans = mTran.FindChild("HeroModelsPoint");
        // The viewed hero is reloaded each time the object is enabled.
        LoadHero();
    }

    public void ViewHeroModel(FIGHT_EQUIP_INDEX fightEquipIndex)
    {
        mCurrentViewIndex = fightEquipIndex;
        int tIndex = (int)fightEquipIndex;
        Vector3 tTargetPos = mHeroModelTrans.localPosition;
        // A model sits at 400*i inside the strip, so moving the strip to -200 - 400*i puts it at
        // -200: for index 2, strip x is -1000, model x is 800, and their sum is -200.
        mHeroModelTrans.localPosition = new Vector3(-200 - 400 * tIndex, tTargetPos.y, tTargetPos.z);
        LoadHero();
    }

    public void MoveVierHeroModel(FIGHT_EQUIP_INDEX fightEquipIndex)
    {
        mCurrentViewIndex = fightEquipIndex;
        Vector3 tTartgetPos = mHeroModelTrans.localPosition; 
        int tIndex = (int)fightEquipIndex;
        // Same target as ViewHeroModel, but tweened; LoadHero runs at once rather than after the
        // tween.
        TweenPosition.Begin(mHeroModelTrans.gameObject, 0.2f, new Vector3(-200 - 400 * tIndex, tTartgetPos.y, tTartgetPos.z));
        LoadHero();
    }

    private void LoadHero()
    {
        // At most one model is requested per call, the one for the viewed slot; an existing child
        // goes straight to OnLoadFinish, which places it again and reruns the cleanup.
        List<string> tLoadList = new List<string>();

        Hero tSoldier = GameContext.Instance().SelfPlayer().GetFightHero(mCurrentViewIndex);
        if (tSoldier != null)
        {
            string tModelName = tSoldier.Config().ModelName;
            Transform tTran = mHeroModelTrans.FindChild(tModelName);
            if (tTran == null)
            {
                tLoadList.Add(tModelName);
            }
            else
            {
                OnLoadFinish(tModelName, tTran.gameObject);
            }
        }

        if (tLoadList.Count > 0)
        {
            UISoldierFactory.CreateSoldierList(tLoadList,OnLoadFinish);
        }
    }

    private void CheckModelAndDestory()
    {

        //当前界面的英雄
        mAllModelName.Clear();
        List<Hero> tListSoldier = GameContext.Instance().SelfPlayer().GetFightHeroes(FIGHT_LIST_TYPE.UNKNOWN);
        for (int i = 0; i < tListSoldier.Count; i++)
        {
            Hero tSoldier = tListSoldier[i];
            if (tSoldier != null)
            {
                string tModelName = tSoldier.Config().ModelName;
                mAllModelName.Add(tModelName);
            }
        }

        //删除不在这界面的卡牌
        for (int i = 0; i < mFightHeroModelList.Count; i++)
        {
            GameObject tModel = mFightHeroModelList[i];
            // Name matching works because OnLoadFinish renamed every model to its model name.
            if (!mAllModelName.Contains(tModel.name))
            {
                // Remove followed by i-- keeps the element that shifts into slot i from being
                // skipped.
                mFightHeroModelList.Remove(tModel);
                ResourceManager.Instance().UnloadResource(tModel.name);
                GameObject.DestroyImmediate(tModel);
                i--;
            }
        }

        string tCurrentViewModelName = null;
        Hero tCurrentViewIndex = GameContext.Instance().SelfPlayer().GetFightHero(mCurrentViewIndex);
        if (tCurrentViewIndex != null)
        {
            tCurrentViewModelName = tCurrentViewIndex.Config().ModelName;
        }

        for (int i = 0; i < mFightHeroModelList.Count; i++)
        {
            GameObject tModel = mFightHeroModelList[i];
            // Count is checked again on each pass: with [V,a,b,c,d,e] and V viewed, a and b are
            // destroyed, then at four models c, d and e are only hidden.
            if (mFightHeroModelList.Count > 4)
            {
                // With an empty viewed slot the name is null, so no model counts as viewed.
                if (tCurrentViewModelName != tModel.name)
                {
                    mFightHeroModelList.Remove(tModel);
                    ResourceManager.Instance().UnloadResource(tModel.name);
                    GameObject.DestroyImmediate(tModel);
                    i--;
                }
            }
            else
            {
                if (tCurrentViewModelName != tModel.name)
                {
                    //隐藏多余的模型
                    tModel.SetActive(false);
                }
            }
        }
    }

    private void OnLoadFinish(string model_name,GameObject model)
    {
        if (model != null)
        {
            if (!mFightHeroModelList.Contains(model))
            {
                mFightHeroModelList.Add(model);
            }

            // x places the model in its slot on the strip; y is the negative of the ModSubMod
            // offset that CalculateHeroPos measures in the model's own space.
            int index = (int)mCurrentViewIndex;
            Transform parent = mHeroModelTrans;
            model.name = model_name;
            model.transform.parent = parent;
            NGUITools.SetLayer(model,LayerMask.NameToLayer("ModelScreen"));
            // 1350/1000 gives a scale of 1.35 on x and y, leaving z at 1.
            model.transform.localScale = new Vector3(1350f / 1000f, 1350f / 1000f, 1f);
            model.transform.localEulerAngles = new Vector3(0f, 180, 0f);
            model.SetActive(true);
            model.transform.localPosition = new Vector3(400 * index, -CalculateHeroPos(model.transform), 0f);
			model.transform.FindChild("ModSubMod").GetComponent<BoneAnimation>().wrapMode = WrapMode.Loop;
			model.transform.FindChild("ModSubMod").GetComponent<BoneAnimation>().Play(EncodedStringCache.GetString248());

            HeroModelAnimation tHeroModelAnimation = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(model);
            tHeroModelAnimation.ChangeModel();
            // Cleanup runs after the model is registered and activated, so the viewed model is in
            // the list when pruning starts.
            CheckModelAndDestory();
        }
    }

    /// <summary>
    /// The model must have a ModSubMod child; its position is converted into the model's local
    /// space, and only y is returned.
    /// </summary>
    private float CalculateHeroPos(Transform trans)
    {
        Transform tTran = trans.FindChild("ModSubMod");
        float tYoffset = 0f;
        tYoffset = UnityMiddleWare.WorldToLocalPoint(trans, tTran.position).y;
        return tYoffset;
    }

    private void OnDestroy()
    {
        UISoldierFactory.ClearSoldierDelegate();
        // Releases the model names last gathered by CheckModelAndDestory.
        ResourceManager.Instance().KeepOnlyResources(mAllModelName);
    }
}
