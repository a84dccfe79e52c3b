/*
 * Popup that shows the player's best arena rank, the new rank, how far it improved and the reward,
 * then returns to the athletics screen on confirm. InitSelf resolves the child references and is
 * called from both Awake and Init behind the mSelfInited flag, so Init still works if it runs
 * before Awake. A halo child spins every frame while the popup is active.
 */
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ArenaBestOrderRewardScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Guards InitSelf so the child lookups and the click handler binding happen only once.
    /// </summary>
    private bool mSelfInited = false;

    private QMTextureNumbers mBestOrder;                    // 历史最高排名
    private QMTextureNumbers mCurrentOrder;                 // 当前排名
    private UITable mCurrentOrderTable;                     // "当前排名"table

    private QMUILabelExtend mChangedOrder;                  // 排名变化
    private QMUILabelExtend mRewardAmount;                  // 奖励数量

    private GameObject mConfirmBtn;                         // 确认按钮

    private Transform mHalo;                                // 光晕

    private void Awake()
    {
        if (!mSelfInited)
            InitSelf();

    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            Transform panel = this.transform.FindChild(ST.ST_Name_14);

            mBestOrder = panel.FindChild(ST.ST_Name_4).GetComponent<QMTextureNumbers>();
            mRewardAmount = panel.FindChild(ST.ST_Name_8).GetComponent<QMUILabelExtend>();
            mHalo = panel.FindChild(ST.ST_Name_16);
            mCurrentOrderTable = panel.FindChild(ST.ST_Name_6).GetComponent<UITable>();
            mCurrentOrder = mCurrentOrderTable.transform.FindChild(ST.ST_Name_18).GetComponent<QMTextureNumbers>();
            mChangedOrder = mCurrentOrderTable.transform.FindChild(ST.ST_Name_10).GetComponent<QMUILabelExtend>();
            mConfirmBtn = panel.FindChild(ST.ST_Name_0).gameObject;
            UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
            ShowConfigTexts();

        }

    }

    private void ShowConfigTexts()
    {
    }


    protected override void LogicOnEnable()
    {
        this.EndLogic();//恢复CG
    }

    protected override void LogicOnDisable()
    {

    }


    private void Update()
    {
        // Turns the halo 30 degrees per second about the z axis, scaled by frame time so the speed
        // does not depend on frame rate.
        this.mHalo.Rotate(new Vector3(0, 0, 30) * Time.deltaTime);
    }

    /// <summary>
    /// 显示排名是否有变化
    /// </summary>
    public void Init(int historyBestOrder, int currentBestOrder, int reward)
    {
        if (!mSelfInited)
            InitSelf();
        this.mBestOrder.Show(historyBestOrder);
        // Set before Show so that when the current rank number finishes showing, the table holding
        // it is re-laid out.
        this.mCurrentOrder.OnShowFinish = OnCurrentOrderShowFinish;
        // 显示"排名上升"变化
        int changed = historyBestOrder - currentBestOrder;
        mChangedOrder.SetText(changed.ToString() + ST.ST_Msg_10);
        // 当前排名
        mCurrentOrder.Show(currentBestOrder);
        mRewardAmount.SetText(ST.x + reward);

    }

    private void OnCurrentOrderShowFinish()
    {
        mCurrentOrderTable.Reposition();
    }

    /// <summary>
    /// 点击确认按钮，切换界面
    /// </summary>
    private void ConfirmBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ATHLETICS);
        this.OpenNeedOpenScreen();
    }

}
