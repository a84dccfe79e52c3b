/*
 * Lists every compose-type prop in the OtherType bag as EquipChipsItem rows, sorted so stacks
 * ready to compose come first. On enable it registers the compose-response callback, rebuilds and
 * sorts the list, and shows the count against bag capacity. The table stays hidden until a
 * coroutine activates and fills it after yielding. Rows call ItemChange when their slot
 * disappears, and call SetComposeEquip before composing so ComposeSuccess can name the result.
 * AllChipsEquipInfoList is a per-EquipId cache that the rows fill and read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using ClientServerCommon;
using ProtoTable;
using Battle2;
using IntroBehaviours;
using Traps;
using Display;
using Buffs;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class EquipChipsListView : MonoBehaviour
{
    //装备碎片物品名字
    private const string EQUIP_CHIPS_ITEM_NAME = "ITEM_EQUIP_CHIPS_";

    //Transform
    private Transform mTran;

    //背包数据
    private BagContainer mBagInfo;

    //mPanel
    private Transform mPanel;

    //Table
    private Transform mTable;

    //所有装备碎片列表
    private List<PropItem> mAllEquipChipsList = new List<PropItem>();

    //mPanel的坐标
    private Vector3 mPanelPosition = Vector3.zero;

    //clipRange
    private Vector4 mPanelRange = Vector4.zero;

    //equip
    private NormalEquipConfig mEquip;

    //EquipAllScreen
    private EquipAllScreen mEquipAllScreen;

    //所有装备info
    public Dictionary<int, NormalEquipment> AllChipsEquipInfoList = new Dictionary<int, NormalEquipment>();

    /// <summary>初始化gameobject</summary>
    private void Awake()
    {
        mTran = this.transform;

        // The panel's starting position and clip range are captured once here. FillEquipChipsList
        // restores them before each fill.
        mPanel = mTran.FindChild(StaticDefine.MANIPULATOR_PANEL);
        mTable = mTran.FindChild(StaticDefine.MANIPULATOR_TABLE);
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        // EquipAllScreen is expected on the grandparent transform.
        mEquipAllScreen = mTran.parent.parent.GetComponent<EquipAllScreen>();
    }

    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ACC_COMPOSE_RSP, ComposeSuccess);

        // The table is hidden until the Init coroutine re-activates it and fills it.
        mTable.gameObject.SetActive(false);
        // 刷新是否有可以合成的碎片装备
        GetEquipChipsList();
        StartCoroutine(Init());

        // 刷新碎片装备数
        FillEquipChipsCount();
    }

    private void GetEquipChipsList()
    {
        // The bag is fetched again and the list cleared on every call, so repeated calls from
        // OnEnable and ItemChange do not duplicate entries.
        mBagInfo = GameContext.GetInstance().GetDataCenter().GetBagManager().GetBag(GameConfig.QMBagType.OtherType);

        mAllEquipChipsList.Clear();

        for (int i = 0; i < mBagInfo.Items().Count; i++)
        {
            BagSlot info = mBagInfo.Items()[i];
            PropItem temp = info.Item() as PropItem;

            // Only props whose HasSlot() equals PROP_TYPE.COMPOSE are kept. Each kept prop's name
            // is passed to the screen's SetResourceName.
            if (temp != null && temp.HasSlot() == PROP_TYPE.COMPOSE)
            {
                mEquipAllScreen.SetResourceName(temp.ItemName());
                mAllEquipChipsList.Add(temp);
            }
        }

        if (mAllEquipChipsList.Count == 0)
        {
            // With no fragments, a bottom notice is shown. The table is still filled, with zero
            // rows.
            NoticeManager.Instance.PopNotice(StaticDefine.BOTTOM_SHOW, 13498, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        mAllEquipChipsList.Sort(CompareEquipChips);
    }

    /// <summary>装备碎片排序 碎片数量满足合成要求的排最左，再按照品质排序，再按照投放位置排序，再按照碎片数量排序，在按照功能位排序</summary>
    private int CompareEquipChips(PropItem left, PropItem right)
    {
        // 碎片数量满足合成要求的排最左
        if (IfChipsEnough(left) && !IfChipsEnough(right))
        {
            // Negative puts left first. Props that meet UseCount come first, then higher quality,
            // higher AssignMark, larger ItemCount, and finally lower EquipPos. Example: two ready
            // props of equal quality with AssignMark 3 and 1 sort the 3 first.
            return -1;
        }

        if (!IfChipsEnough(left) && IfChipsEnough(right))
        {
            return 1;
        }

        // 再按照品质排序
        if ((int)left.GetQuality() > (int)right.GetQuality())
        {
            return -1;
        }

        if ((int)left.GetQuality() < (int)right.GetQuality())
        {
            return 1;
        }

        EquipConfig equipLeft = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(left.ObtainedTime());
        EquipConfig equipRight = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(right.ObtainedTime());

        // 投放位置顺序
        if (equipLeft.AssignMark > equipRight.AssignMark)
        {
            return -1;
        }

        if (equipLeft.AssignMark < equipRight.AssignMark)
        {
            return 1;
        }

        // 再按照碎片数量排序
        if (((ItemBase)left).ItemCount() > ((ItemBase)right).ItemCount())
        {
            return -1;
        }

        if (((ItemBase)left).ItemCount() < ((ItemBase)right).ItemCount())
        {
            return 1;
        }

        // 再按照功能位排序
        if ((int)equipLeft.EquipPos < (int)equipRight.EquipPos)
        {
            return -1;
        }

        if ((int)equipLeft.EquipPos > (int)equipRight.EquipPos)
        {
            return 1;
        }

        // Props equal on every key compare as 0. List.Sort does not keep their original relative
        // order.
        return 0;
    }

    /// <summary>刷新装备碎片数量</summary>
    private void FillEquipChipsCount()
    {
        // The count is the number of fragment stacks, not the sum of their ItemCount, shown
        // against the bag's capacity through format text 13496.
        string countStr = LocalizedText2.ApplyColor(mAllEquipChipsList.Count.ToString(), ColorTag.Tone9);
        string countMax = LocalizedText2.ApplyColor(mBagInfo.Capacity().ToString(), ColorTag.Tone1);
        string countAll = LocalizedText2.GetTextByIdColoredFormat(13496, ColorTag.Tone1, new object[] { countStr, countMax });
        mTran.FindChild(StaticDefine.MANIPULATOR_QUANTITY_STRING).GetComponent<QMUILabelExtend>().SetText(countAll);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ACC_COMPOSE_RSP);
    }

    private void ComposeSuccess(int result, object obj)
    {
        // A result of 0 is treated as success. mEquip stays null until a row has called
        // SetComposeEquip, and then no notice is shown.
        if (result == 0)
        {
            if (mEquip == null)
                return;

            ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.Quality);
            LocalizedText2 str = new LocalizedText2(13219);
            str += new LocalizedText2(mEquip.Name, color);
            NoticeManager.Instance.PopNotice(StaticDefine.BOTTOM_SHOW, str, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>判定是否满足合成要求</summary>
    private bool IfChipsEnough(PropItem propInfo)
    {
        if (propInfo.HasSlot() == PROP_TYPE.COMPOSE)
        {
            if (((ItemBase)propInfo).ItemCount() >= propInfo.UseCount())
                return true;
            else
                return false;
        }
        else
        {
            // A non-compose prop is logged and counted as not enough.
            UnityMiddleWare.LogError("Wrong prop type, it's not equip chips");
            return false;
        }
    }

    /// <summary>显示</summary>
    private IEnumerator Init()
    {
        // Yielding WaitForSeconds(0) defers the activation and fill past the current OnEnable
        // call.
        yield return new WaitForSeconds(0f);
        mTable.gameObject.SetActive(true);

        FillEquipChipsList();
    }

    /// <summary>填充TableTool内容</summary>
    private void FillEquipChipsList()
    {
        // The scroll position and clip range are reset, and any leftover SpringPanel is destroyed
        // immediately so it cannot move the panel away from the reset position.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel back = mPanel.GetComponent<SpringPanel>();
        if (back != null)
        {
            DestroyImmediate(back);
        }

        // The table's first child is handed to StartManager as the row template, along with the
        // row count and the per-row fill callback.
        Transform child = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mAllEquipChipsList.Count, 0, child.gameObject, OnFillEquipChipsContent);
    }

    /// <summary>填充每一个装备碎片</summary>
    private void OnFillEquipChipsContent(int index, GameObject go)
    {
        if (index < mAllEquipChipsList.Count)
        {
            PropItem temp = mAllEquipChipsList[index];
            go.name = EQUIP_CHIPS_ITEM_NAME + index;

            // An existing EquipChipsItem on the row object is reused, and one is added only when
            // it is missing.
            var item = go.GetComponent<EquipChipsItem>();
            if (item == null)
                item = go.AddComponent<EquipChipsItem>();

            item.Init(temp, index, this);
        }
    }

    /// <summary>碎片显示改变</summary>
    public void ItemChange(int index)
    {
        // The list is rebuilt and re-sorted, then the table and the count label are redrawn from
        // it.
        GetEquipChipsList();
        FillEquipChipsList();
        FillEquipChipsCount();
    }

    /// <summary>设置mEquip</summary>
    public void SetComposeEquip(NormalEquipConfig equip)
    {
        mEquip = equip;
    }
}
