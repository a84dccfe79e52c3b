/*
 * Drives the end-of-match results panel. A Show method turns the panel on, picks the win (Center)
 * or lose (Lose) subtree and fills mRewardList from the server's drop list. When at least three
 * card drops arrive, the three PVPEndPoker cards are set up. A card's click reaches PokerClicked,
 * which stores the index and starts ShowOtherPokers to reveal the other two cards, then wires the
 * close, data and try-again buttons by the current ComfirmGameMode value. Closing calls FightHUD's
 * EndGameMove and hides the panel, and hiding triggers the handler registered for the wrest-begin
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using ProgressRequests;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PVPEndScreen : MonoBehaviour
{
    /// <summary>
    /// Shows mRewardHonor once ShowPVPEnd has scanned a non-null drop list.
    /// </summary>
    QMUILabelExtend mHonorLabel;
    GameObject mCloseBtn;
    GameObject mDataBtn;
    Transform mPokerPart;
    GameObject mLoseConfirmBtn;
    Transform mCenter;
    Transform mLose;
    PVPEndPoker mPoker1;
    PVPEndPoker mPoker2;
    PVPEndPoker mPoker3;
    TweenPosition mTweenPostion;

    Transform mSnatchInfo;
    Transform mPvpGetHonourInfo;
    GameObject mConfirmBtn;
    GameObject mTryAgainBtn;
    GameObject mSnatchDataBtn;

    /// <summary>
    /// Holds the 1-based card index (1 to 3) that PokerClicked stored, and -1 until a card is
    /// picked.
    /// </summary>
    int mClickedIndex = -1;
    /// <summary>
    /// Holds the card drops. The last entry is dealt to the picked card, and the others are
    /// revealed from the front by ShowOtherPokers.
    /// </summary>
    List<GameConfig.QMRewardBoxItem> mRewardList = new List<GameConfig.QMRewardBoxItem>();
    /// <summary>
    /// Later honour-type drops in the same list overwrite earlier ones, so only the last match is
    /// shown.
    /// </summary>
    int mRewardHonor = 0;
    int mRewardTeamExp = 0;

    void Awake()
    {
        // These paths must match the prefab hierarchy, or FindChild returns null and the chained
        // call throws.
        mHonorLabel = transform.FindChild("Bg/Honor/Reward").GetComponent<QMUILabelExtend>();
        mPokerPart = transform.FindChild("Pokers");
        mPoker1 = mPokerPart.FindChild("Poker01").GetComponent<PVPEndPoker>();
        mPoker2 = mPokerPart.FindChild("Poker02").GetComponent<PVPEndPoker>();
        mPoker3 = mPokerPart.FindChild("Poker03").GetComponent<PVPEndPoker>();

        mSnatchInfo = transform.FindChild("SnatchInfo");
        mPvpGetHonourInfo = transform.FindChild("PvpGetHonour");
        mConfirmBtn = mSnatchInfo.FindChild("Button_Left").gameObject;
        mTryAgainBtn = mSnatchInfo.FindChild("Button_Center").gameObject;
        mSnatchDataBtn = mSnatchInfo.FindChild("Button_Right").gameObject;

        mLoseConfirmBtn = transform.FindChild("DataBtn03").gameObject;

        mCenter = transform.FindChild("Center");
        mLose = transform.FindChild("Lose");
        mTweenPostion = transform.FindChild("Bg/Honor").GetComponent<TweenPosition>();
        // The panel starts hidden, and every Show method turns it back on.
        gameObject.SetActive(false);

        UISprite sprite01 = transform.FindChild("Bg/Congratuate").GetComponent<UISprite>();
        UISprite sprite02 = transform.FindChild("CongratuateBg").GetComponent<UISprite>();

        // Menu mode gives both title sprites the Christmas image at a fixed 39 by 45 scale,
        // keeping sprite02's z. Other modes use the default image at native pixel size.
        if (GameContext.GetInstance().ComfirmGameMode() == ElementType.Menu)
        {
            sprite02.spriteName = sprite01.spriteName = StaticStrConfig.SNATCH_TITLE_IMAGE_CHRISTMAS;

            // Vector3 is a struct, so this copy changes nothing until it is assigned back below.
            Vector3 scale = sprite02.transform.localScale;
            scale.x = 39;
            scale.y = 45;

            sprite01.transform.localScale = sprite02.transform.localScale = scale;

        }
        else
        {
            sprite01.spriteName = sprite02.spriteName = StaticStrConfig.SNATCH_TITLE_IMAGE;

            sprite01.MakePixelPerfect();
            sprite02.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Gives read-only access to the picked card's index.
    /// </summary>
    public int ClickIndex
    {
        get
        {
            return mClickedIndex;
        }
    }

    /// <summary>
    /// Shows the win layout for a snatch result. The snatch info replaces the honour info, and
    /// every positive drop becomes a card entry.
    /// </summary>
    public void ShowSnatchEnd(GameProtocol.Zone_WrestResult_Response res)
    {
        gameObject.SetActive(true);
        mCenter.gameObject.SetActive(true);
        mLose.gameObject.SetActive(false);
        mSnatchInfo.gameObject.SetActive(true);
        mPvpGetHonourInfo.gameObject.SetActive(false);

        Transform buttons = mSnatchInfo.FindChild("Buttons");
        // Moves the button row far off screen and hides it until ShowOtherPokers puts it back at
        // the origin after the reveal.
        buttons.localPosition = new Vector3(1000000, 1000000, 100000);
        buttons.gameObject.SetActive(false);

        QMUILabelExtend showText = mSnatchInfo.FindChild("Text").GetComponent<QMUILabelExtend>();

        const int WREST_SUCCESS = 1;
        int ret = res.iWrestResult;
        int chipid = 0;

        // Only a result of 1 counts as success. Success names the chip, hides try-again and spaces
        // the two other buttons at ±168. Any other value shows try-again and spreads the side
        // buttons to ±230.
        switch (ret)
        {
            case WREST_SUCCESS:
                chipid = res.iChipid;
                string name = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.PVP_CHIP, chipid);
                showText.SetText(LocalizedText2.GetTextByIdFormat(200029, new object[] { name }));
                mConfirmBtn.transform.localPosition = new Vector3(-168, -240, 0);
                mSnatchDataBtn.transform.localPosition = new Vector3(168, -240, 0);
                mTryAgainBtn.SetActive(false);
                break;

            default:
                showText.SetText(LocalizedText2.GetTextById(202242));
                mTryAgainBtn.SetActive(true);
                mConfirmBtn.transform.localPosition = new Vector3(-230, -240, 0);
                mSnatchDataBtn.transform.localPosition = new Vector3(230, -240, 0);
                break;
        }

        mRewardList.Clear(); //重置 2016/1/29
        List<GameProtocol.SingleDropInfo> reward = res.stDropList.stSingleDropInfo;
        // Skips drops with a zero or negative amount. For example, amounts 5, 0, 2 and 7 leave
        // three entries.
        for (int i = 0; i < reward.Count; i++)
        {
            if (reward[i].iDropAmt > 0)
            {
                GameConfig.QMRewardBoxItem item = new GameConfig.QMRewardBoxItem();
                item.iType = reward[i].iDropType;
                item.iItemId = reward[i].iDropID;
                item.iItemCount = reward[i].iDropAmt;
                mRewardList.Add(item);
            }
         }

        // ShowOtherPokers removes the last entry and then reads two from the front, so three are
        // needed. Each card gets its own 1-based index but the same last entry. With fewer entries
        // the cards stay unset and only an error is logged.
        if (mRewardList.Count >= 3)
        {
            mPoker1.InitPoker(this, 1, mRewardList[mRewardList.Count - 1]);
            mPoker2.InitPoker(this, 2, mRewardList[mRewardList.Count - 1]);
            mPoker3.InitPoker(this, 3, mRewardList[mRewardList.Count - 1]);
        }
        else
        {
            UnityMiddleWare.LogError(StaticStrConfig.PVP_END_SCREEN_00);
        }
    }

    public void ShowPVPEnd(GameProtocol.DropInfoList reward)
    {
        gameObject.SetActive(true);
        mCenter.gameObject.SetActive(true);
        mLose.gameObject.SetActive(false);

        // A null list means no drops. The honour label and cards are hidden, and the buttons are
        // wired here because no card click will follow.
        if (reward != null)
        {
            mRewardList.Clear(); //重置 2016/1/29
            mRewardHonor = 0;
            for (int i = 0; i < reward.stSingleDropInfo.Count; i++)
            {
                // Honour-type drops set mRewardHonor instead of joining the card list. These are
                // PVP honour, Christmas PVP honour and silver team, and silver team also swaps the
                // title image. Each branch converts the same drop type again.
                if (ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.CURR_PVP_HONOR)
                {
                    mRewardHonor = reward.stSingleDropInfo[i].iDropAmt;
                }
                else if (ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.CURR_CHRISTMAS_PVP_HONOR)
                {
                    mRewardHonor = reward.stSingleDropInfo[i].iDropAmt;
                }
                else if(ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.CURR_SILVERTEAM)
                {
                    mRewardHonor = reward.stSingleDropInfo[i].iDropAmt;
                    transform.FindChild("Bg/Congratuate").GetComponent<UISprite>().spriteName = StaticStrConfig.SNATCH_TITLE_IMAGE_GUILDTREASURE;             
                }
                else if (ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.ES_FORMATION_EXP)
                {
                    // Formation exp is kept apart from the cards.
                    mRewardTeamExp = reward.stSingleDropInfo[i].iDropAmt;
                }
                else if (reward.stSingleDropInfo[i].iDropAmt > 0)
                {
                    GameConfig.QMRewardBoxItem item = new GameConfig.QMRewardBoxItem();
                    item.iType = reward.stSingleDropInfo[i].iDropType;
                    item.iItemId = reward.stSingleDropInfo[i].iDropID;
                    item.iItemCount = reward.stSingleDropInfo[i].iDropAmt;
                    mRewardList.Add(item);
                }
            }

            // The same three-entry rule as ShowSnatchEnd applies, since the reveal coroutine is
            // shared.
            if (mRewardList.Count >= 3)
            {
                mPoker1.InitPoker(this, 1, mRewardList[mRewardList.Count - 1]);
                mPoker2.InitPoker(this, 2, mRewardList[mRewardList.Count - 1]);
                mPoker3.InitPoker(this, 3, mRewardList[mRewardList.Count - 1]);
            }
            else
            {
                UnityMiddleWare.LogError(StaticStrConfig.PVP_END_SCREEN_01);
            }
            // The label shows 0 when no honour-type drop came. The field is reset on each
            // showing.
            mHonorLabel.SetText(new LocalizedText2(mRewardHonor.ToString()));
        }
        else
        {
            transform.FindChild("Bg/HonorLable").gameObject.SetActive(false);
            mPokerPart.gameObject.SetActive(false);

            ElementType curMode = GameContext.GetInstance().ComfirmGameMode();

            // These modes use SingleButton and DataButton, and Toolbar uses the snatch info
            // buttons. Any other mode gets no close handler. This list includes Panel, which the
            // list in ShowOtherPokers does not.
            if (curMode == ElementType.Popup || curMode == ElementType.Menu || curMode == ElementType.Submenu || curMode == ElementType.Subpanel || curMode == ElementType.Panel || curMode == ElementType.Button)
            {
                mCloseBtn = gameObject.transform.FindChild("SingleButton").gameObject;
                mCloseBtn.SetActive(true);

                mDataBtn = transform.FindChild("DataButton").gameObject;
                mDataBtn.SetActive(true);

                UIEventListener.Get(mCloseBtn).onClick = OnCloseClick;
                UIEventListener.Get(mDataBtn).onClick = OnDataClick;
            }
            else if(curMode == ElementType.Toolbar)
            {
                UIEventListener.Get(mConfirmBtn).onClick = OnCloseClick;
                UIEventListener.Get(mTryAgainBtn).onClick = TryAgainBtnClick;
                UIEventListener.Get(mSnatchDataBtn).onClick = OnDataClick;

                Transform buttons = mSnatchInfo.FindChild("Buttons");
                buttons.localPosition = new Vector3(0, 0, 0);
                buttons.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the lose subtree. Losing deals no cards, so the buttons are wired at once.
    /// </summary>
    public void ShowPVPEndLose(GameProtocol.DropInfoList reward)
    {
        gameObject.SetActive(true);
        mCenter.gameObject.SetActive(false);
        mLose.gameObject.SetActive(true);

        if (reward != null)
        {
            QMUILabelExtend showText = transform.FindChild("Lose/Text02").GetComponent<QMUILabelExtend>();

            // Popup mode looks for PVP honour and Menu mode for Christmas honour. The first match
            // is written to Text02 and the loop stops. Other modes, or no match, leave Text02 as
            // it was.
            for (int i = 0; i < reward.stSingleDropInfo.Count; i++)
            {
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType);
                if (GameContext.GetInstance().ComfirmGameMode() == ElementType.Popup)
                {
                    if (type == ECONOMY_RESOURCE_TYPE.CURR_PVP_HONOR)
                    {
                        showText.SetText(reward.stSingleDropInfo[i].iDropAmt.ToString());
                        break;
                    }
                }
                else if (GameContext.GetInstance().ComfirmGameMode() == ElementType.Menu)
                {
                    if (type == ECONOMY_RESOURCE_TYPE.CURR_CHRISTMAS_PVP_HONOR)
                    {
                        showText.SetText(reward.stSingleDropInfo[i].iDropAmt.ToString());
                        break;
                    }

                }
            }
        }
        else
        {
            // Hides the text object when no drop list arrived.
            transform.FindChild("Lose/Text").gameObject.SetActive(false);
        }

        transform.FindChild("Lose/Text03").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13621, ColorTag.Tone9));
        // Enabling the tween starts the Bg/Honor position animation.
        mTweenPostion.enabled = true;

        UIEventListener.Get(mLoseConfirmBtn).onClick = OnCloseClick;

        // Looks up the lose subtree's own data button, not the one used on the win path.
        mDataBtn = transform.FindChild("Lose/DataButton").gameObject;
        UIEventListener.Get(mDataBtn).onClick = OnDataClick;
    }

    // 英雄之旅
    public void ShowHeroJourneyEnd(GameProtocol.DropInfoList reward, bool isWin)
    {
        // A win routes to ShowPVPEnd and hides the honour info only in Submenu mode. A loss hides
        // HonorLable first and then shows the lose layout.
        if (isWin)
        {
            if (mPvpGetHonourInfo != null && GameContext.GetInstance().ComfirmGameMode() == ElementType.Submenu)
            {
                mPvpGetHonourInfo.gameObject.SetActive(false);
            }
            ShowPVPEnd(reward);
        }
        else
        {
            transform.FindChild("Bg/HonorLable").gameObject.SetActive(false);
            ShowPVPEndLose(reward);
        }
    }

    //副本
    public void ShowGnomeTreasureEnd(bool isWin,GameProtocol.DropInfoList rewards)
    {
        // A win here hides the honour info in every mode before ShowPVPEnd runs.
        if (isWin)
        {
            if (mPvpGetHonourInfo != null)
            {
                mPvpGetHonourInfo.gameObject.SetActive(false);
            }
            ShowPVPEnd(rewards);
        }
        else
        {
            transform.FindChild("Bg/HonorLable").gameObject.SetActive(false);
            ShowPVPEndLose(rewards);
        }
    }

    // 竞技场
    public void ShowQualifyingEnd(bool isWin, GameProtocol.DropInfoList rewards)
    {
        // A win here leaves the honour info as the prefab has it.
        if (isWin)
        {
            ShowPVPEnd(rewards);
        }
        else
        {
            transform.FindChild("Bg/HonorLable").gameObject.SetActive(false);
            ShowPVPEndLose(rewards);
        }
    }

    /// <summary>
    /// The picked card calls this with its index. It starts the reveal and hides the hint text.
    /// </summary>
    public void PokerClicked(int index)
    {
        mClickedIndex = index;
        StartCoroutine(ShowOtherPokers());
        mPokerPart.FindChild("HintText").gameObject.SetActive(false);
    }

    /// <summary>
    /// The mode is read once at the start, so it decides the button wiring after both waits.
    /// </summary>
    IEnumerator ShowOtherPokers()
    {
        ElementType curMode = GameContext.GetInstance().ComfirmGameMode();
        // Drops the entry already dealt to the picked card, so the two other cards take entries
        // from the front.
        if (mRewardList.Count > 0)
        {
            mRewardList.RemoveAt(mRewardList.Count - 1);
        }
        yield return new WaitForSeconds(1);

        // Visits indices 1 to 3 and skips the picked one. Each other card gets the current front
        // entry, which is then removed. For example, with [A,B,C] and card 2 picked, C is removed,
        // card 1 gets A, card 3 gets B, and the list ends empty.
        for (int i = 1; i < 4; i++)
        {
            if (i == mClickedIndex) continue;

            GameConfig.QMRewardBoxItem randomItem = mRewardList[0];
            if (i == 1)
            {
                mPoker1.SetReward(randomItem);
                mPoker1.PlayAnim(String.Empty);
            }
            if (i == 2)
            {
                mPoker2.SetReward(randomItem);
                mPoker2.PlayAnim(String.Empty);
            }
            if (i == 3)
            {
                mPoker3.SetReward(randomItem);
                mPoker3.PlayAnim(String.Empty);
            }
            if (mRewardList.Count > 0)
            {
                mRewardList.RemoveAt(0);
            }
        }

        // Lets the flip animations play for 0.8 seconds before the buttons appear.
        yield return new WaitForSeconds(0.8f);

        // Wires the buttons the same way as the null-drop branch of ShowPVPEnd, except that Panel
        // mode is not listed.
        if (curMode == ElementType.Popup || curMode == ElementType.Menu || curMode == ElementType.Submenu || curMode == ElementType.Subpanel || curMode == ElementType.Button)
        {
            mCloseBtn = gameObject.transform.FindChild("SingleButton").gameObject;
            mCloseBtn.SetActive(true);

            mDataBtn = transform.FindChild("DataButton").gameObject;
            mDataBtn.SetActive(true);

            UIEventListener.Get(mCloseBtn).onClick = OnCloseClick;
            UIEventListener.Get(mDataBtn).onClick = OnDataClick;
        }
        else if(curMode == ElementType.Toolbar)
        {
            UIEventListener.Get(mConfirmBtn).onClick = OnCloseClick;
            UIEventListener.Get(mTryAgainBtn).onClick = TryAgainBtnClick;
            UIEventListener.Get(mSnatchDataBtn).onClick = OnDataClick;

            Transform buttons = mSnatchInfo.FindChild("Buttons");
            buttons.localPosition = new Vector3(0, 0, 0);
            buttons.gameObject.SetActive(true);
        }
    }

    void OnCloseClick(GameObject go)
    {
        // In Toolbar mode, if the normal bag holds no item of the snatch type, the main UI is set
        // to open the treasure select screen next. In every mode the battle then ends.
        if (GameContext.GetInstance().ComfirmGameMode() == ElementType.Toolbar)
        {
            BagContainer itemCount = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.NormalBag);
            if (itemCount.CountByType(SnatchState.ExtraSnatchCount()) <= 0)
            {
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.TREASURE_SELECT;
            }
        }

        EndTheBattle();      
    }

    void OnDataClick(GameObject go)
    {
        // Creates the data info screen next to this panel, at unit scale and z = -100, and leaves
        // the end panel in place.
        GameObject itemInfoScreen = (GameObject)Instantiate(Resources.Load(GameConst.DATA_INFO_PATH));
        itemInfoScreen.transform.parent = transform.parent;
        itemInfoScreen.transform.localScale = Vector3.one;
        itemInfoScreen.transform.localPosition = new Vector3(0, 0, -100);
        itemInfoScreen.SetActive(true);

    }

    void EndTheBattle()
    {
        // Hiding the panel calls OnDisable, which triggers the wrest-begin handler.
        FightHUD.Instance.EndGameMove();
        gameObject.SetActive(false);  
    }

    void TryAgainBtnClick(GameObject go)
    {
        // Only allows try-again when the remaining snatch count covers iFightConsume. Otherwise
        // notice 13561 is shown and nothing is sent.
        int itemCount = GameContext.GetInstance().GetPlayerData().RestSnatchCount();
        if (itemCount >= QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iFightConsume)
        {
            int wrestType = SnatchState.ExtraSnatchCount();
            int result = SnatchState.ListScrollIndex();

            // Registers the callback before sending, so the reply to the begin request reaches
            // TryAgainFailed.
            HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_WREST_BEGIN_REQUEST, TryAgainFailed);
            WrestTreasureRequest.Send(wrestType, result);
        }
        else
        {
            NoticeManager.Instance.PopNotice(String.Empty, 13561, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    void TryAgainFailed(int result, object response)
    {
        // A non-zero result is shown as a notice, using the result as its text id. Zero does
        // nothing here.
        if (result != 0)
        {
            NoticeManager.Instance.PopNotice(String.Empty, result, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    void OnDisable()
    {
        // Fires the wrest-begin handler each time the panel is disabled, which includes the hide
        // in EndTheBattle.
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ZONE_WREST_BEGIN_REQUEST);
    }
}
