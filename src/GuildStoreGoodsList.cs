/*
 * Shows the guild store's goods as rows of up to two, one group object per pair of goods ids taken
 * from GuildManager. ShowAllGoods runs in a fixed order: it moves the view camera back to the x
 * position saved in Awake and blocks its input, builds or reuses the groups, fills them, activates
 * them and repositions the table, then lets the camera take UI-layer input again. Reset only puts
 * the camera back. UpdateTheGoods hands a bought goods id to every group.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Reflection;
using GameConfig;
using GameProtocol;
using Activities;
using Display;

[Obfuscation(Exclude = true)]
public class GuildStoreGoodsList : MonoBehaviour
{
    public Transform m_table = null;//表
    public GameObject mItemsGroupsDemo = null;//组
    public Transform m_viewCam = null;//显示商品的摄像机

    /// <summary>
    /// Holds one group per pair of goods, rebuilt by CreateItems; ShowGoodsInfo indexes it by i /
    /// 2, so it must run after CreateItems for the same goods list.
    /// </summary>
    List<GuildStoreGoodsGroup> mItemsGroups = new List<GuildStoreGoodsGroup>();
    /// <summary>
    /// Read once in Awake, so every later ResetViewCam scrolls back to the camera's starting x.
    /// </summary>
    float m_viewCamOriginPosX;

    void Awake()
    {
        StoreViewCamOriginPos();
    }

    void StoreViewCamOriginPos()
    {
        m_viewCamOriginPosX = m_viewCam.localPosition.x;
    }

    /// <summary>
    /// 得到所有的信息显示出来
    /// </summary>
    public void ShowAllGoods()
    {
        ResetViewCam();
        CreateItems();
        ShowGoodsInfo();
        ActiveAllItems();
        EnableViewCamEventReceive();
    }

    void CreateItems()
    {
        mItemsGroups.Clear();
        List<int> goodsList = GuildManager.GetInstance().GetGoodsIds();
        int createCount = 0;
        // Takes the rounded-up half of the goods count, for example 5 goods give 3 groups, 4 give
        // 2 and 0 give none.
        if (goodsList.Count % 2 == 0)
            createCount = goodsList.Count / 2;
        else
            createCount = goodsList.Count / 2 + 1;

        // Gets createCount group objects under m_table, cloned from mItemsGroupsDemo where needed.
        List<GameObject> items = GameUtility.GetOrCreateChildObjectsFromTemplate(m_table, mItemsGroupsDemo, createCount);
        for (int i = 0; i < items.Count; i++)
        {
            mItemsGroups.Add(items[i].GetComponent<GuildStoreGoodsGroup>());
        }
    }

    void ShowGoodsInfo()
    {
        List<int> goodsList = GuildManager.GetInstance().GetGoodsIds();
        for (int i = 0; i < goodsList.Count; i++)
        {
            // Only even indices start a group, so with 5 ids group 0 gets ids 0 and 1, group 1
            // gets 2 and 3, and group 2 gets id 4 alone.
            if (i % 2 == 0)
            {
                List<int> ortherGoodsAry = new List<int>();
                ortherGoodsAry.Add(goodsList[i]);
                if(i + 1 < goodsList.Count)
                {
                    ortherGoodsAry.Add(goodsList[i + 1]);
                }
                mItemsGroups[i / 2].GetComponent<GuildStoreGoodsGroup>().Init(ortherGoodsAry);
            }
        }
    }
    
    /// <summary>
    /// 显示所有的物品 table最后调用
    /// </summary>
    void ActiveAllItems()
    {
        foreach (GuildStoreGoodsGroup goodsGroup in mItemsGroups)
        {
            goodsGroup.gameObject.SetActive(true);
        }
        // Asked for after the groups are activated, so the table lays out the visible groups.
        m_table.GetComponent<UITable>().repositionNow = true;
    }

    void EnableViewCamEventReceive()
    {
        // Turns the UI layer index into a one-bit mask for the camera.
        int uiLayer = 1 << LayerMask.NameToLayer(LayerConfig.UI);
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = uiLayer;
    }

    /// <summary>
    /// 重置摄像机的信息
    /// </summary>
    public void Reset()
    {
        ResetViewCam();
    }
    void ResetViewCam()
    {
        Vector3 viewCamPos = m_viewCam.localPosition;
        viewCamPos.x = m_viewCamOriginPosX;
        m_viewCam.localPosition = viewCamPos;
        // A mask of 0 makes the camera receive no events until EnableViewCamEventReceive sets the
        // UI layer again.
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = 0;
    }

    public void UpdateTheGoods(int goodsID)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.STORE);
        // Every group gets the id, and each group's UpdateInfo decides what to do with it.
        for(int i = 0; i < mItemsGroups.Count; i++)
        {
            GuildStoreGoodsGroup goodsGroup = mItemsGroups[i].GetComponent<GuildStoreGoodsGroup>();
            goodsGroup.UpdateInfo(goodsID);
        }
    }   
}
