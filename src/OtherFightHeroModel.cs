/*
 * Shows another player's fight heroes as models inside one container, sliding the container so
 * that only the chosen team slot is in view. Init reads the player's summary from the detail
 * cache, and the view methods rely on it. ViewHeroModel or MoveVierHeroModel sets the current slot
 * and moves the container. LoadHero then reuses a model already under the container or asks
 * UISoldierFactory to build one. OnLoadFinish places and animates that model and then runs
 * CheckModelAndDestory, which trims or hides the cached models.
 */
using Traps;
using Battle2;
using UnityEngine;
using SmoothMoves;
using System;
using System.Collections.Generic;
using System.Linq;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class OtherFightHeroModel
    : UnityEngine.MonoBehaviour
{
    private UnityEngine.Transform mTran;

    private UnityEngine.Transform mHeroModelTrans;

    /// <summary>
    /// Summary of the viewed player, set only by Init; every hero lookup goes through it, so Init
    /// must run before any view method.
    /// </summary>
    private Traps.PlayerData mOtherPlayer;

    /// <summary>
    /// Models placed so far, kept between slot changes so that going back to a slot can reuse its
    /// model without loading it again.
    /// </summary>
    private System.Collections.Generic.List<UnityEngine.GameObject> mFightHeroModelList = new System.Collections.Generic.List<UnityEngine.GameObject>();

    /// <summary>
    /// OnLoadFinish reads this to place a model, so the view methods set it before calling
    /// LoadHero.
    /// </summary>
    private FIGHT_EQUIP_INDEX mCurrentViewIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

    /// <summary>
    /// Model names of the whole team, rebuilt on each cleanup and passed to KeepOnlyResources when
    /// this object is destroyed.
    /// </summary>
    private System.Collections.Generic.List<string> mAllModelName = new System.Collections.Generic.List<string>();

    private void Awake()
    {
        this.mTran = base.transform;
        this.mHeroModelTrans = this.mTran.FindChild(HeroScreen.HERO_MODEL);
    }

    public void Init(int other_player_id)
    {
        // Repeats the Awake lookups so the fields are set even if Init is called before Awake has
        // run, which Unity delays until the object is first active.
        this.mTran = base.transform;
        this.mHeroModelTrans = this.mTran.FindChild(HeroScreen.HERO_MODEL);
        this.mOtherPlayer = PlayerDetailInfoCache.Instance().Get(other_player_id).Summary();
        this.mCurrentViewIndex = FIGHT_EQUIP_INDEX.FIRST;
    }

    public void ViewHeroModel(FIGHT_EQUIP_INDEX fightEquipIndex)
    {
        this.mCurrentViewIndex = fightEquipIndex;
        int index = (int)fightEquipIndex;
        Vector3 localPosition = this.mHeroModelTrans.localPosition;
        // OnLoadFinish puts slot i's model at x = 400*i, so the container offset of -200 - 400*i
        // leaves it at -200; for example slot 1 gives container -600 and model 400.
        this.mHeroModelTrans.localPosition = new Vector3((float)(-200 - 400 * index), localPosition.y, localPosition.z);
        this.LoadHero();
    }

    public void MoveVierHeroModel(FIGHT_EQUIP_INDEX fightEquipIndex)
    {
        this.mCurrentViewIndex = fightEquipIndex;
        Vector3 localPosition = this.mHeroModelTrans.localPosition;
        int index = (int)fightEquipIndex;
        // Gives the same end position as ViewHeroModel, animated over 0.2 seconds; the model load
        // starts at once, without waiting for the tween.
        TweenPosition.Begin(this.mHeroModelTrans.gameObject, 0.2f, new Vector3((float)(-200 - 400 * index), localPosition.y, localPosition.z));
        this.LoadHero();
    }

    private void LoadHero()
    {
        List<string> list = new List<string>();
        Hero hero = this.mOtherPlayer.GetFightHero(this.mCurrentViewIndex);
        if (hero != null)
        {
            string modelName = hero.Config().ModelName;
            // Models are named after their model name in OnLoadFinish, so finding one here means
            // it was loaded before and can be shown again directly.
            Transform transform = this.mHeroModelTrans.FindChild(modelName);
            if (transform == null)
            {
                list.Add(modelName);
            }
            else
            {
                this.OnLoadFinish(modelName, transform.gameObject);
            }
        }
        if (list.Count > 0)
        {
            // The factory reports back through OnLoadFinish, which places the model for whatever
            // slot is current when the callback runs.
            UISoldierFactory.CreateSoldierList(list, new UISoldierFactory.CreateSoldierDelegate(this.OnLoadFinish));
        }
    }

    private void CheckModelAndDestory()
    {
        this.mAllModelName.Clear();
        List<Hero> list = this.mOtherPlayer.GetFightHeroes(FIGHT_LIST_TYPE.UNKNOWN);
        for (int i = 0; i < list.Count; i++)
        {
            Hero hero = list[i];
            if (hero != null)
            {
                string modelName = hero.Config().ModelName;
                this.mAllModelName.Add(modelName);
            }
        }
        for (int j = 0; j < this.mFightHeroModelList.Count; j++)
        {
            GameObject model = this.mFightHeroModelList[j];
            // First pass: drop models that no longer belong to any team hero; j-- keeps the loop
            // index on the element that slid into the removed slot.
            if (!this.mAllModelName.Contains(model.name))
            {
                this.mFightHeroModelList.Remove(model);
                ResourceManager.Instance().UnloadResource(model.name);
                UnityEngine.Object.DestroyImmediate(model);
                j--;
            }
        }
        Hero currentHero = this.mOtherPlayer.GetFightHero(this.mCurrentViewIndex);
        string currentModelName = null;
        if (currentHero != null)
        {
            currentModelName = currentHero.Config().ModelName;
        }
        for (int k = 0; k < this.mFightHeroModelList.Count; k++)
        {
            GameObject model = this.mFightHeroModelList[k];
            // Count is re-read on each pass, so non-current models are destroyed until four remain
            // and the rest are only hidden; for example, with six models and the current one last,
            // two are destroyed and three are hidden.
            if (this.mFightHeroModelList.Count > 4)
            {
                if (!(currentModelName == model.name))
                {
                    this.mFightHeroModelList.Remove(model);
                    ResourceManager.Instance().UnloadResource(model.name);
                    UnityEngine.Object.DestroyImmediate(model);
                    k--;
                }
            }
            else if (!(currentModelName == model.name))
            {
                model.SetActive(false);
            }
        }
    }

    private void OnLoadFinish(string model_name, GameObject model)
    {
        if (model != null)
        {
            if (!this.mFightHeroModelList.Contains(model))
            {
                this.mFightHeroModelList.Add(model);
            }
            int index = (int)this.mCurrentViewIndex;
            Transform heroModelTrans = this.mHeroModelTrans;
            // The name must match the model name for the FindChild reuse in LoadHero and the name
            // checks in CheckModelAndDestory.
            model.name = model_name;
            model.transform.parent = heroModelTrans;
            NGUITools.SetLayer(model, LayerMask.NameToLayer(ModelShow.SHOWHERO));
            model.transform.localScale = new Vector3(1.35f, 1.35f, 1f);
            model.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
            model.SetActive(true);
            // Lowers the model by the height of its marker child so that the model's marker, not
            // its pivot, lines up with the container.
            model.transform.localPosition = new Vector3((float)(400 * index), -this.CalculateHeroPos(model.transform), 0f);
            model.transform.FindChild(HeroScreen.HERO_HAIR).GetComponent<BoneAnimation>().wrapMode = WrapMode.Loop;
            model.transform.FindChild(HeroScreen.HERO_HAIR).GetComponent<BoneAnimation>().Play(HeroScreen.IDLE_DOWN);
            HeroModelAnimation heroModelAnimation = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(model);
            heroModelAnimation.ChangeModel();
            // Cleanup runs after every placement, so the current model is known and is never
            // hidden or destroyed.
            this.CheckModelAndDestory();
        }
    }

    private float CalculateHeroPos(Transform trans)
    {
        Transform transform = trans.FindChild(TroopScreen.DEF_LENGTH);
        // Converts the marker's world position into the model's own space and returns its height
        // above the model's origin.
        return UnityMiddleWare.WorldToLocalPoint(trans, transform.position).y;
    }

    private void OnDestroy()
    {
        // Dropping the factory callback keeps pending loads from reaching this destroyed object.
        // The last team's resources are released.
        UISoldierFactory.ClearSoldierDelegate();
        ResourceManager.Instance().KeepOnlyResources(this.mAllModelName);
    }
}
