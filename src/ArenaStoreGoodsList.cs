/*
 * Lays out the arena store's goods in groups of four, using the order of ArenaState.GetGoodsIds.
 * ShowAllGoods resets the scroll camera to its Awake x position and blocks its input. It creates
 * the group objects only on the first call, fills them, repositions the table and then re-enables
 * input. UpdateTheGoods closes the detail screen and passes one purchased pair to every group so
 * that the matching slot redraws its bought state.
 */
using UnityEngine;
using System.Collections.Generic;
using Activities;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class ArenaStoreGoodsList : MonoBehaviour
{
    public Transform m_table;
    public GameObject mItemsGroupsDemo;
    public Transform m_viewCam;
    private float m_viewCamOriginPosX;
    List<ArenaStoreItemsGroup> mItemsGroups = new List<ArenaStoreItemsGroup>();

    void Awake()
    {
        StoreViewCamOriginPos();
    }

    void StoreViewCamOriginPos()
    {
        // Recorded once in Awake, so every later reset returns to the same scroll origin.
        m_viewCamOriginPosX = m_viewCam.localPosition.x;
    }

    public void ShowAllGoods()
    {
        ResetViewCam();
        // Groups are built only while the table is empty. Later calls reuse the existing groups,
        // sized from the goods count at first creation.
        if (m_table.childCount == 0)
        {
            CreateItems();
        }
        ShowGoodsInfo();
        ActiveAllItems();
        EnableViewCamEventReceive();
    }

    void CreateItems()
    {
        List<TupleStruct<int, int>> goodsIDs = ArenaState.GetGoodsIds();
        // Rounds up to whole groups of four. For example, 10 ids give 10/4 = 2, plus 1 for the
        // remainder, so 3 groups.
        int groupAmount = goodsIDs.Count % 4 == 0 ? goodsIDs.Count / 4 : (goodsIDs.Count / 4 + 1);
        for (int i = 0; i < groupAmount; i++)
        {
            GameObject go = UnityMiddleWare.InstantiateGameObject(mItemsGroupsDemo);
            go.SetActive(true);
            go.transform.parent = m_table;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            mItemsGroups.Add(go.GetComponent<ArenaStoreItemsGroup>());
        }
    }

    void ShowGoodsInfo()
    {
        List<TupleStruct<int, int>> goodsIDs = ArenaState.GetGoodsIds();
        int count = 0;
        int groupIndex = 0;
        List<TupleStruct<int, int>> curIDs = new List<TupleStruct<int, int>>();
        for (int i = 0; i < goodsIDs.Count; i++)
        {
            // The fourth id of each run is added before the group is flushed. With 10 ids, groups
            // 0 and 1 get four ids each, and the leftover two go to group 2 after the loop.
            if (count == 3)
            {
                curIDs.Add(goodsIDs[i]);
                count = 0;
                mItemsGroups[groupIndex].GetComponent<ArenaStoreItemsGroup>().Init(curIDs);
                curIDs.Clear();
                groupIndex++;
            }
            else
            {
                curIDs.Add(goodsIDs[i]);
                count++;
            }
        }
        if (curIDs.Count > 0)
        {
            mItemsGroups[groupIndex].GetComponent<ArenaStoreItemsGroup>().Init(curIDs);
        }
    }

    void ActiveAllItems()
    {
        foreach (ArenaStoreItemsGroup group in mItemsGroups)
        {
            group.gameObject.SetActive(true);
        }
        // Sets repositionNow so that the table rearranges the just-activated groups.
        m_table.GetComponent<UITable>().repositionNow = true;
    }

    void EnableViewCamEventReceive()
    {
        int layerMask = 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128());
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = layerMask;
    }

    public void Reset()
    {
        ResetViewCam();
    }

    void ResetViewCam()
    {
        Vector3 correctPos = m_viewCam.localPosition;
        correctPos.x = m_viewCamOriginPosX;
        m_viewCam.localPosition = correctPos;
        // A mask of 0 stops the camera from receiving any input until EnableViewCamEventReceive
        // restores it.
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = 0;
    }

    public void UpdateTheGoods(TupleStruct<int, int> goodsID)
    {
        //关闭操作隔离
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ARENA_STORE_DETAIL, SCREEN_TYPE.SCREEN_NONE);
        for (int i = 0; i < mItemsGroups.Count; i++)
        {
            ArenaStoreItemsGroup itemGroup = mItemsGroups[i].GetComponent<ArenaStoreItemsGroup>();
            itemGroup.UpdateInfo(goodsID);
        }
    }
}
