/*
 * Goods grid for the journey store: rows are built once from the manager's store ID list, two IDs
 * per row, and are reused on later shows. ShowAllGoods scrolls the view camera back, fills and
 * activates the rows, and repositions the table. It re-enables the camera's input only at the end.
 * A purchase reply refreshes the bought tags in every row.
 */
using System.Collections.Generic;
using App.Smithy;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class JourneyStoreGoodsList : MonoBehaviour
{
    public Transform m_table;
    public GameObject mItemsGroupsDemo;
    List<JourneyStoreGoodsGroup> mItemsGroups = new List<JourneyStoreGoodsGroup>();
    public Transform m_viewCam;
    /// <summary>
    /// Stores the scroll camera's starting x, captured in Awake so ResetViewCam can scroll back to
    /// it.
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
    /// 展示所有商品
    /// </summary>
    public void ShowAllGoods()
    {
        ResetViewCam();
        // Rows are built only when the table has no children, so later shows reuse the same rows.
        if (m_table.childCount == 0)
        {
            CreateItems();
        }
        ShowGoodsInfo();
        ActiveAllItems();
        EnableViewCamEventReceive();
    }

    /// <summary>
    /// 创建Item并挂到Table上
    /// </summary>
    void CreateItems()
    {
        var goodsList = HeroJourneyManager.GetInstance().GetStoreIds();
        // Makes one row per pair of IDs, rounded up, so 7 IDs give 4 rows.
        int Num = goodsList.Count % 2 == 0 ? goodsList.Count / 2 : goodsList.Count / 2 + 1;
        for (int i = 0; i < Num; ++i)
        {
            GameObject item = UnityMiddleWare.InstantiateGameObject(mItemsGroupsDemo);
            item.SetActive(true);
            item.transform.parent = m_table;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            mItemsGroups.Add(item.GetComponent<JourneyStoreGoodsGroup>());
        }
    }

    void ShowGoodsInfo()
    {
        var goodsList = HeroJourneyManager.GetInstance().GetStoreIds();
        for (int i = 0; i < goodsList.Count; i++)
        {
            // IDs i and i+1 go to row i/2. With 7 IDs, row 3 gets only index 6 and its second cell
            // is hidden.
            if (i % 2 == 0)
            {
                List<int> oneLineItemInfo = new List<int>();
                oneLineItemInfo.Add(goodsList[i]);
                if (i + 1 < goodsList.Count)
                {
                    oneLineItemInfo.Add(goodsList[i + 1]);
                }
                mItemsGroups[i / 2].GetComponent<JourneyStoreGoodsGroup>().Init(oneLineItemInfo);
            }
        }

    }

    void ActiveAllItems()
    {
        foreach (JourneyStoreGoodsGroup group in mItemsGroups)
        {
            group.gameObject.SetActive(true);
        }
        // Asks the UITable to lay the rows out again.
        m_table.GetComponent<UITable>().repositionNow = true;
    }



    void EnableViewCamEventReceive()
    {
        int layerMask = 1 << LayerMask.NameToLayer("NGUIPanelClick");
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = layerMask;
    }
    public void Reset()
    {
        ResetViewCam();
    }

    void ResetViewCam()
    {
        Vector3 temP = m_viewCam.localPosition;
        temP.x = m_viewCamOriginPosX;
        m_viewCam.localPosition = temP;
        // Besides scrolling back, clears the camera's event mask, so input stays off until
        // EnableViewCamEventReceive runs.
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = 0;
    }

    public void UpdateTheGoods(int goodsID)
    {
        // Passes the item detail type as the first argument of the screen switch, then refreshes
        // each row's bought tags for the purchased ID.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MYSTERIOUS_STORE_ITEM_DETAIL, SCREEN_TYPE.NULL_TYPE);
        for (int i = 0; i < mItemsGroups.Count; i++)
        {
            JourneyStoreGoodsGroup group = mItemsGroups[i].GetComponent<JourneyStoreGoodsGroup>();
            group.UpdateInfo(goodsID);
        }
    }
}
