/*
 * Shows one of three panels (equipment list, equipment shards and jewelry), chosen by tabs.
 * OnTagClick reads the tab number from the clicked object's parent name. It highlights that tab's
 * label and activates the matching panel. Opening the screen and OpenJewelryTag both route through
 * OnTagClick using fixed child objects. SetSourceScreen stores the screen to return to, and the
 * back button passes it to SwitchTargetScreen. Texture names gathered through SetResourceName are
 * kept and handed to the resource manager when the screen is destroyed.
 */
using GameConfig;
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using Display;
using Traps;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class EquipAllScreen : BaseUI
{
    private const string TAG_NAME = "tag_";
    private Transform mTran;

    /// <summary>
    /// Panel objects found once in Awake. After a tab index of 1 to 3, exactly one of them is
    /// active.
    /// </summary>
    private GameObject mEquiplilt;
    private GameObject mEquipChips;
    private GameObject mJewelryList;

    /// <summary>
    /// Names are deduplicated by SetResourceName, so each texture name appears once when the list
    /// is passed to KeepOnlyResources.
    /// </summary>
    private List<string> mResourceNameList = new List<string>();
    void Awake()
    {
        mTran = transform;
        mEquiplilt = mTran.FindChild("Equiplilt").gameObject;
        mEquipChips = mTran.FindChild("EquipChips").gameObject;
        mJewelryList = mTran.FindChild("JewelryList").gameObject;
        UIEventListener.Get(mTran.FindChild("button_back").gameObject).onClick = OnBackClick;
        Transform tagBtn = mTran.FindChild("tags");
        tagBtn.FindChild("Label_1_1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_1_2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_2_1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15330, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_2_2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15330, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_3_1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(10012, ColorTag.DefaultNoticeText));
        tagBtn.FindChild("Label_3_2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(10012, ColorTag.DefaultNoticeText));
        UIEventListener.Get(tagBtn.FindChild("tag_1").gameObject).onClick = OnTagClick;
        UIEventListener.Get(tagBtn.FindChild("tag_2").gameObject).onClick = OnTagClick;
        UIEventListener.Get(tagBtn.FindChild("tag_3").gameObject).onClick = OnTagClick;

        // bg_4 and bg_5 are hidden once, when the screen wakes.
        mTran.FindChild("bg_4").gameObject.SetActive(false);
        mTran.FindChild("bg_5").gameObject.SetActive(false);
    }

    protected override void LogicOnEnable()
    {
        // Each time the screen opens it returns to the tab whose "tag_smell" child has a parent
        // named "tag_N".
        OnTagClick(mTran.FindChild("tag_smell").gameObject);
        EndLogic();
    }
    
    protected override void LogicOnDisable()
    {
        // The return target is cleared when the screen closes, so a later open needs it set again.
        mSourceType = SCREEN_TYPE.SCREEN_TYPE_NULL;
    }

    /// <summary>
    /// The stored value lasts until LogicOnDisable resets it to SCREEN_TYPE_NULL. It must therefore
    /// be set for each opening for OnBackClick to return to a specific screen.
    /// </summary>
    public void SetSourceScreen(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    public void SetResourceName(string resourceName)
    {
        if (!mResourceNameList.Contains(resourceName))
        {
            mResourceNameList.Add(resourceName);
        }
    }

    public void OpenJewelryTag()
    {
        // The jewelry tab is chosen through the "tag_jewelry" child, whose parent name must end in
        // 3 to select the jewelry list.
        OnTagClick(mTran.FindChild("tag_jewelry").gameObject);
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Passes the gathered texture names to KeepOnlyResources after the base cleanup has run.
        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }

    #region UI基本处理
    private void OnTagClick(GameObject go)
    {
        // The tab number comes from the parent's name, not the clicked object's own name. For
        // example, a child under an object named "tag_2" yields "2" after the prefix is stripped.
        string tagName = go.transform.parent.gameObject.name;
        tagName = tagName.Substring(TAG_NAME.Length);
        int index = 0;
        // Names that do not parse leave the current panel unchanged. Indices outside 1 to 3 only
        // update the tab labels.
        if (int.TryParse(tagName, out index))
        {
            // Labels are refreshed before the panels are switched. RefreshTagState looks up tag_1
            // to tag_3 as direct children of the screen root.
            RefreshTagState(index);
            if (index == 1)
            {
                mEquipChips.SetActive(false);
                mJewelryList.SetActive(false);
                mEquiplilt.SetActive(true);
            }
            else if (index == 2)
            {
                mEquiplilt.SetActive(false);
                mJewelryList.SetActive(false);
                mEquipChips.SetActive(true);
            }
            else if (index == 3)
            {
                mEquiplilt.SetActive(false);
                mEquipChips.SetActive(false);
                mJewelryList.SetActive(true);
            }
        }
    }

    private void RefreshTagState(int index)
    {
        for (int i = 1; i <= 3; i++)
        {
            // A missing tag_N child is skipped, so only the tabs that exist are updated.
            Transform tranTag = mTran.FindChild(TAG_NAME + i);
            if (tranTag != null)
            {
                if (index == i)
                {
                    tranTag.FindChild("text").gameObject.SetActive(true);
                    tranTag.FindChild("grey_text").gameObject.SetActive(false);
                }
                else
                {
                    tranTag.FindChild("text").gameObject.SetActive(false);
                    tranTag.FindChild("grey_text").gameObject.SetActive(true);
                }
            }
        }
    }

    private void OnBackClick(GameObject go)
    {
        // The EQUIP_BAG red dots are shown again before leaving. The return uses mSourceType.
        List<GameObject> redPointList = RedPointManager.GetRedPointObjects(RedPointManager.NoticeType.EQUIP_BAG);
        // When no EQUIP_BAG red dot objects are registered the list is null, and the screen goes
        // straight to the switch.
        if (redPointList != null)
        {
            for (int i = 0; i < redPointList.Count; i++)
            {
                redPointList[i].SetActive(true);
            }
        }
        // TARGET_MAIN_SCREEN is the first argument, and the stored source screen is passed
        // alongside it.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TARGET_MAIN_SCREEN, mSourceType);
    }
    #endregion
}
