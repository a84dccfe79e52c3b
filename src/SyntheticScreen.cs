/*
 * Drives an inscription compose panel in which five slots are filled from the inscription bag, by
 * hand or by the one-add button, and a compose request is sent to the server; the one-click flow
 * sends its request without filling the slots. Before each request the bag's per-item totals are
 * saved in mOldPosyList. When the ZONE_POSY_COMPOSE reply arrives, OnPosyComposeMsg recounts the
 * bag into mNewPosyList, and GetHaveShowPosyList compares the two counts to pick which items to
 * show. The cost label follows the level of the first levelled slot through SetGraverPosyContents,
 * which is also handed to the slots as a refresh callback. The reply handler is registered in
 * OnEnable and removed in OnDisable.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using IntroBehaviours;
using Strings;
using Traps;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class SyntheticScreen : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened panel, so other code reaches the live screen
    /// through it.
    /// </summary>
    public static SyntheticScreen Instance = null;

    /// <summary>
    /// Compose button; its child cost icon and cost label are rewritten by SetGraverPosyContents.
    /// </summary>
    private Transform mGetToBtn;

    private Transform mOneClickBtn;

    /// <summary>
    /// Looked up in Awake but not read by any method here.
    /// </summary>
    private Transform mControl;

    private Transform mOneAddBtn;

    /// <summary>
    /// 五个合成槽位
    /// </summary>
    public List<AddButtonGraverBtn> GraverFiveList = new List<AddButtonGraverBtn>();

    /// <summary>
    /// Level config last loaded by SetGraverPosyContents or the compose button; each reader reloads
    /// it first, so its previous value is never relied on.
    /// </summary>
    private GameConfig.QMPosyLevelConfig my_posylevel;

    /// <summary>
    /// 老的五个坐标信息
    /// </summary>
    Dictionary<int, int> mOldPosyList = new Dictionary<int, int>();

    /// <summary>
    /// 获得到的五个坐标信息
    /// </summary>
    Dictionary<int, int> mNewPosyList = new Dictionary<int, int>();

    /// <summary>
    /// 刻印场景名称
    /// </summary>
    private const string GRAVER_NAME = "Inscription";

    /// <summary>
    /// Button lookups must succeed here, because SetGraverPosyContents and the click handlers
    /// dereference these transforms without null checks.
    /// </summary>
    void Awake()
    {
        Instance = this;
        mGetToBtn = transform.FindChild(EncodedStringCache.GetComposeButtonPath());
        mOneClickBtn = transform.FindChild(EncodedStringCache.GetOneClickButtonPath());

        mControl = transform.FindChild(EncodedStringCache.GetControlPath());

        mOneAddBtn = transform.FindChild(EncodedStringCache.GetOneAddButtonPath());

        UIEventListener.Get(mGetToBtn.gameObject).onClick = mGetToBtnClick;

        UIEventListener.Get(mOneClickBtn.gameObject).onClick = mOneClickBtnClick;

        UIEventListener.Get(mOneAddBtn.gameObject).onClick = mOneAddClick;
    }

    /// <summary>
    /// Registers the reply handler before resetting the slots, so a reply to a request sent from
    /// this panel is handled while it is open.
    /// </summary>
    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_POSY_COMPOSE, OnPosyComposeMsg); //2089
        SetContents();
        PopInscriptionScreens.Instance.ShowRightPosyBagPanel();
    }

    /// <summary>
    /// Removes the same handler that OnEnable added, so a disabled panel does not react to compose
    /// replies.
    /// </summary>
    void OnDisable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_POSY_COMPOSE, OnPosyComposeMsg);
    }

    /// <summary>
    /// 坐标合成回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    void OnPosyComposeMsg(int result, object res)
    {
        if (result == 0)
        {
            GameProtocol.Zone_PosyCompose_Response response = new GameProtocol.Zone_PosyCompose_Response();

            // The payload arrives as object and is cast to the compose response type.
            response = (GameProtocol.Zone_PosyCompose_Response)res;

            //如果返回值为0说明背包无刻印
            if (response.PosyList.Count == 0)
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18313, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            else
            {
                // Slots are reset first, because the items they held were spent by the compose.
                SetContents();
                // Recounts the bag into the same id-to-total form as mOldPosyList so the two can
                // be compared item by item.
                mNewPosyList.Clear();

                BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
                for (int PosyInfo = 0; PosyInfo < curInfo.GetSortedItems().Count; PosyInfo++)
                {
                    int posyId = curInfo.GetSortedItems()[PosyInfo].Item().ItemId();
                    int amount = curInfo.GetSortedItems()[PosyInfo].Count();
                    if (mNewPosyList.ContainsKey(posyId))
                    {
                        mNewPosyList[posyId] = amount + mNewPosyList[posyId];
                    }
                    else
                    {
                        mNewPosyList.Add(posyId, amount);
                    }
                }


                // Only items whose totals grew since the pre-request snapshot are passed to the
                // fly-word display.
                PopInscriptionScreens.Instance.ShowFlyWords(GetHaveShowPosyList());

                RedPointManager.RefreshNotice(RedPointManager.NoticeType.POSY_COMPOSE);
                PopInscriptionScreens.Instance.ShowRightPosyBagPanel();
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18309, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// 左侧设置
    /// </summary>
    private void SetContents()
    {
        //按钮槽设置
        for (int i = 0; i < GraverFiveList.Count; i++)
        {
            GraverFiveList[i].InitAddButton(PopInscriptionScreens.CurrentOperationType);
            GraverFiveList[i].SetIntIndex(i + 1);
        }
        SetGraverPosyContents();
    }

    /// <summary>
    /// A level above 0 shows that level's price and currency icon; otherwise the first level config
    /// supplies only the icon and the label gets a placeholder text.
    /// </summary>
    void SetGraverPosyContents()
    {
        int CurrentLevel = GetCurrentLevelOfList();
        UISprite icon = mGetToBtn.FindChild(EncodedStringCache.GetCostIconPath()).GetComponent<UISprite>();
        if (CurrentLevel > 0)
        {
            my_posylevel = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(CurrentLevel);
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(my_posylevel.iComposecosttype);
            SetCostIcon(icon, type);
            mGetToBtn.FindChild(EncodedStringCache.GetCostLabelPath()).GetComponent<QMUILabelExtend>().SetText(my_posylevel.iComposeprice.ToString());
        }
        else
        {
            GameConfig.QMPosyLevelConfig firstConfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetFirstConfig();
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(firstConfig.iComposecosttype);
            SetCostIcon(icon, type);
            mGetToBtn.FindChild(EncodedStringCache.GetCostLabelPath()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetEmptyCostText());
        }
    }

    /// <summary>
    /// Only energy and joypoint types change the sprite; any other type leaves the previous icon in
    /// place.
    /// </summary>
    void SetCostIcon(UISprite sprites, ECONOMY_RESOURCE_TYPE types)
    {
        if (types == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_ENERGY)
        {
            sprites.spriteName = EncodedStringCache.GetEnergyIconName();
        }
        else if (types == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_JOYPOINT)
        {
            sprites.spriteName = EncodedStringCache.GetJoypointIconName();
        }
    }

    /// <summary>
    /// 点击加号之后的槽回调
    /// </summary>
    /// <param name="info"></param>
    /// <param name="index"></param>
    public void DealWithBtnLogic(InscriptionItem info, int index)
    {
        GraverFiveList[index - 1].InitAddButton(info, OperationType.GraverLoadingOff, SetGraverPosyContents);//此时槽位的状态为卸下
        SetGraverPosyContents();


        // When the grade screen is open it is closed and a notice is shown after the slot has been
        // filled.
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.ST_SCREEN_INSCRIPTION_GRABE))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_SCREEN_INSCRIPTION_GRABE, SCREEN_TYPE.ST_NONE);
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18317, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// 获得5个槽位的刻印等级
    /// </summary>
    /// <returns></returns>
    int GetCurrentLevelOfList()
    {
        for (int j = 0; j < GraverFiveList.Count; j++)
        {
            if (GraverFiveList[j].GetGraverLevel() >= 0)
            {
                return GraverFiveList[j].GetGraverLevel();
            }
        }
        return 0;
    }

    /// <summary>
    /// 五个槽位是否都已放入刻印
    /// </summary>
    /// <returns></returns>
    bool IsAllFull()
    {
        for (int i = 0; i < GraverFiveList.Count; i++)
        {
            if (!GraverFiveList[i].GetIsFull())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 合成按钮
    /// </summary>
    /// <param name="go"></param>
    void mGetToBtnClick(GameObject go)
    {
        // Composing by hand requires every slot filled; otherwise only a notice is shown.
        if (IsAllFull())
        {
            // The cost comes from the first levelled slot's config, so the same level is assumed
            // across all slots.
            int currentLevel = GetCurrentLevelOfList();
            my_posylevel = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(currentLevel);
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(my_posylevel.iComposecosttype);

            // The joypoint and energy branches differ only in which balance is checked and which
            // shop opens when the balance is short; a currency type other than these two does
            // nothing.
            if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_JOYPOINT)
            {
                if (GameContext.GetInstance().GetPlayerInfo().GetJoypoints() >= my_posylevel.iComposeprice)
                {
                    // Each slot contributes one entry with its slot id and a count of 1, in slot
                    // order.
                    List<GameProtocol.PosyCompose> List = new List<GameProtocol.PosyCompose>();
                    for (int i = 0; i < GraverFiveList.Count; i++)
                    {
                        int itemid = GraverFiveList[i].GetSoltId();
                        GameProtocol.PosyCompose posy = new GameProtocol.PosyCompose();
                        posy.iSlot = itemid;
                        posy.iCount = 1;
                        List.Add(posy);
                    }
                    // The snapshot must be taken before Send, so the reply handler can compare it
                    // with the bag after the compose.
                    mOldPosyList.Clear();
                    BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
                    for (int PosyInfo = 0; PosyInfo < curInfo.GetSortedItems().Count; PosyInfo++)
                    {
                        int posyId = curInfo.GetSortedItems()[PosyInfo].Item().ItemId();
                        int amount = curInfo.GetSortedItems()[PosyInfo].Count();
                        if (mOldPosyList.ContainsKey(posyId))
                        {
                            mOldPosyList[posyId] = mOldPosyList[posyId] + amount;
                        }
                        else
                        {
                            mOldPosyList.Add(posyId, amount);
                        }
                    }
                    PosyComposeRequest.Send(List, 0);
                }
                else
                {
                 // Short on joypoints: the VIP shop screen is opened and no request is sent.
                 RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_SCREEN_SHOP_VIP);
                }

            }
            else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_ENERGY)
            {
                if (GameContext.GetInstance().GetPlayerInfo().GetEnergyPoints() >= my_posylevel.iComposeprice)
                {
                    List<GameProtocol.PosyCompose> List = new List<GameProtocol.PosyCompose>();
                    for (int i = 0; i < GraverFiveList.Count; i++)
                    {
                        int itemid = GraverFiveList[i].GetSoltId();
                        GameProtocol.PosyCompose posy = new GameProtocol.PosyCompose();
                        posy.iSlot = itemid;
                        posy.iCount = 1;
                        List.Add(posy);
                    }
                    mOldPosyList.Clear();
                    BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
                    for (int PosyInfo = 0; PosyInfo < curInfo.GetSortedItems().Count; PosyInfo++)
                    {
                        int posyId = curInfo.GetSortedItems()[PosyInfo].Item().ItemId();
                        int amount = curInfo.GetSortedItems()[PosyInfo].Count();
                        if (mOldPosyList.ContainsKey(posyId))
                        {
                            mOldPosyList[posyId] = amount + mOldPosyList[posyId];
                        }
                        else
                        {
                            mOldPosyList.Add(posyId, amount);
                        }
                    }


                    PosyComposeRequest.Send(List, 0);
                }
                else
                {
                // Short on energy: the energy shop screen is opened and no request is sent.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_SCREEN_SHOP_SEND_ENERGY);
                }
            }

        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18312, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Shows the tip panel and passes OneClickToCompose to it, so composing only happens through
    /// that panel's callback.
    /// </summary>
    void mOneClickBtnClick(GameObject go)
    {
        //有刻印背包信息
        BagContainer posyinfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
        if (posyinfo != null && posyinfo.GetSortedItems() != null)
        {
            Transform tiptrans = transform.FindChild(EncodedStringCache.GetPosyTipPath());
            tiptrans.gameObject.SetActive(true);
            tiptrans.GetComponent<PosyTipScreen>().Init(OneClickToCompose);
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18312, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void OneClickToCompose()
    {
        // Uses the auto maximum level cap, and needs at least one full set of items at a single
        // level before any cost is checked.
        List<InscriptionItem> GraverList = new List<InscriptionItem>();

        GraverList = GetIsTrueCanAdd(GraverFiveList.Count, true);
        if (GraverList.Count >= GraverFiveList.Count)
        {
            // SlotId of the first collected item equals the level it was matched on in
            // GetIsTrueCanAdd, so it selects that level's cost config.
            GameConfig.QMPosyLevelConfig posylevelconfig = QMConfigCenter.Instance.PosyLevelConfigManager.GetConfig(GraverList[0].SlotId());

            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(posylevelconfig.iComposecosttype);
            if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_JOYPOINT)
            {
                if (GameContext.GetInstance().GetPlayerInfo().GetJoypoints() >= posylevelconfig.iComposeprice)
                {
                    mOldPosyList.Clear();
                    BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
                    for (int PosyInfo = 0; PosyInfo < curInfo.GetSortedItems().Count; PosyInfo++)
                    {
                        int posyId = curInfo.GetSortedItems()[PosyInfo].Item().ItemId();
                        int amount = curInfo.GetSortedItems()[PosyInfo].Count();
                        if (mOldPosyList.ContainsKey(posyId))
                        {
                            mOldPosyList[posyId] = amount + mOldPosyList[posyId];
                        }
                        else
                        {
                            mOldPosyList.Add(posyId, amount);
                        }
                    }
                    // An empty slot list is sent with 1 as the second argument, unlike the 0 of
                    // the manual compose; the slots on screen are not used.
                    PosyComposeRequest.Send(new List<GameProtocol.PosyCompose>(), 1);
                }
                else
                {
                     RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_SCREEN_SHOP_VIP);
                }

            }
            else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_ENERGY)
            {
                if (GameContext.GetInstance().GetPlayerInfo().GetEnergyPoints() >= posylevelconfig.iComposeprice)
                {
                    mOldPosyList.Clear();
                    BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);
                    for (int PosyInfo = 0; PosyInfo < curInfo.GetSortedItems().Count; PosyInfo++)
                    {
                        int posyId = curInfo.GetSortedItems()[PosyInfo].Item().ItemId();
                        int amount = curInfo.GetSortedItems()[PosyInfo].Count();
                        if (mOldPosyList.ContainsKey(posyId))
                        {
                            mOldPosyList[posyId] = amount + mOldPosyList[posyId];
                        }
                        else
                        {
                            mOldPosyList.Add(posyId, amount);
                        }
                    }

                    PosyComposeRequest.Send(new List<GameProtocol.PosyCompose>(), 1);
                }
                else
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_SCREEN_SHOP_SEND_ENERGY);
                }
            }

        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18313, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Clears the slots, then fills them in order from the bag using the manual level cap; if no
    /// single level has enough items the slots stay empty and a notice is shown.
    /// </summary>
    void mOneAddClick(GameObject go)
    {
        //按钮槽设置
        for (int i = 0; i < GraverFiveList.Count; i++)
        {
            GraverFiveList[i].InitAddButton(PopInscriptionScreens.CurrentOperationType);
            GraverFiveList[i].SetIntIndex(i + 1);
        }

        List<InscriptionItem> GraverList = new List<InscriptionItem>();

        GraverList = GetIsTrueCanAdd(GraverFiveList.Count, false);

        if (GraverList.Count >= GraverFiveList.Count)
        {
            //调整槽同时重新设置按钮状态
            for (int i = 0; i < GraverList.Count; i++)
            {
                // GraverList never holds more than the slot count, so indexing GraverFiveList by i
                // stays in range.
                GraverFiveList[i].InitAddButton(GraverList[i], OperationType.GraverLoadingOff, SetGraverPosyContents);
            }
            SetGraverPosyContents();
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeKey(), 18313, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Searches levels from 1 up to the cap for the lowest level whose bag count reaches Amount,
    /// and returns Amount copies of items from that level, or an empty list when none qualifies or
    /// the bag is missing. The manual path caps at iHand_level - 1, the one-click path at
    /// iAuto_maxlevel.
    /// </summary>
    public List<InscriptionItem> GetIsTrueCanAdd(int Amount, bool IsOnClick)
    {
        List<InscriptionItem> GraverList = new List<InscriptionItem>();

        BagContainer curInfo = GameContext.GetInstance().GetPlayerInfo().GetBagModule().GetBag(GameConfig.QMBagType.INSCRIPTION_BAG);

        if (curInfo != null && curInfo.GetSortedItems() != null)
        {
            List<BagSlot> AllList = new List<BagSlot>();
            // A copy is sorted so the bag's own order is left untouched; larger stacks come first
            // within a level.
            AllList.AddRange(curInfo.GetSortedItems());
            AllList.Sort(CompareByLevelAndItem);

            GameConfig.QMPosyParamConfig qmPosyParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;

            //如果uionclick（点击五个固定槽时）为true 说明为手动操作  与maxlevel相等
            int maxLevel = 0;
            if (IsOnClick == false)
            {
                maxLevel = qmPosyParamConfig.iHand_level - 1;
            }
            else
            {
                maxLevel = qmPosyParamConfig.iAuto_maxlevel;
            }

            int minLevel = 1;
            int tAmount = Amount;


            int curcount = 0;
            // Example with Amount 5 at level 1, stacks of 4 and 3: the first adds 4 copies with
            // curcount 4; the second brings curcount to 7, adds 1 copy to reach 5 and stops the
            // scan.
            for (int i = minLevel; i <= maxLevel; i++)
            {
                for (int j = 0; j < AllList.Count; j++)
                {
                    BagSlot item = AllList[j];
                    InscriptionItem posy = (InscriptionItem)item.Item();
                    if (posy.SlotId() == i)
                    {
                        curcount = curcount + item.Count();
                        if (curcount >= tAmount)
                        {
                            for (int n = 0; n < item.Count(); n++)
                            {
                                if (GraverList.Count < tAmount)
                                {
                                    GraverList.Add(posy);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            break;
                        }
                        else
                        {
                            for (int n = 0; n < item.Count(); n++)
                            {
                                GraverList.Add(posy);
                            }
                        }
                    }
                }
                // A level that falls short is discarded entirely, so the result never mixes
                // levels.
                if (GraverList.Count >= tAmount)
                {
                    break;
                }
                else
                {
                    GraverList.Clear();
                    curcount = 0;
                }
            }
        }

        return GraverList;
    }


    /// <summary>
    /// Orders by SlotId ascending and, within the same SlotId, by stack count descending; equal ids
    /// and counts compare as 0.
    /// </summary>
    private int CompareByLevelAndItem(BagSlot left, BagSlot right)
    {
        InscriptionItem posyleft = (InscriptionItem)left.Item();
        InscriptionItem posyright = (InscriptionItem)right.Item();
        if (posyleft.SlotId() > posyright.SlotId())
        {
            return 1;
        }
        else if (posyleft.SlotId() < posyright.SlotId())
        {
            return -1;
        }
        else if (left.Count() > right.Count())
        {
            return -1;
        }
        else if (left.Count() < right.Count())
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 获得当前装备的坐标信息
    /// </summary>
    /// <returns></returns>
    public List<InscriptionItem> GetCurrentHaveGraver()
    {
        List<InscriptionItem> tList = new List<InscriptionItem>();

        for (int i = 0; i < GraverFiveList.Count; i++)
        {
            if (GraverFiveList[i].GetIsFull())
            {
                tList.Add(GraverFiveList[i].GetPosyInfo());
            }
        }
        return tList;
    }

    /// <summary>
    /// 获得需要展示的新增坐标Id
    /// </summary>
    /// <returns></returns>
    List<int> GetHaveShowPosyList()
    {
        List<int> ids = new List<int>();
        List<int> newids = new List<int>();
        newids.AddRange(mNewPosyList.Keys);
        for (int i = 0; i < newids.Count; i++)
        {
            if (mOldPosyList.ContainsKey(newids[i]))
            {
                if (mOldPosyList[newids[i]] < mNewPosyList[newids[i]])
                {
                    int am = mNewPosyList[newids[i]] - mOldPosyList[newids[i]];
                    for (int j = 0; j < am; j++)
                    {
                        ids.Add(newids[i]);
                    }
                }
            }
            else
            {
                for (int j = 0; j < mNewPosyList[newids[i]]; j++)
                {
                    ids.Add(newids[i]);
                }
            }
        }
        return ids;
    }

}
