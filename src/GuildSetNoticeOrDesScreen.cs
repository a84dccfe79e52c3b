/*
 * Edits either the guild notice or the guild description in a single dialog, and picks which one
 * from the current event stored in GuildManager. On enable, the title, caption and input are
 * filled for that mode. OK checks the input and sends the matching request. SetSuccess then saves
 * the text into GuildManager, shows a success notice and closes the dialog. Cancel and the close
 * button only close it.
 */
using UnityEngine;
using A;
using Activities;
using App.Smithy;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildSetNoticeOrDesScreen : BaseUI
{
    /// <summary>
    /// 本界面transform组件
    /// </summary>
    private Transform mTran = null;

    /// <summary>
    /// 确认按钮
    /// </summary>
    private Transform mOkBtn = null;
    /// <summary>
    /// 取消按钮
    /// </summary>
    private Transform mNoBtn = null;

    /// <summary>
    /// 标题
    /// </summary>
    private QMUILabelExtend mTitleLabel = null;
    /// <summary>
    /// 名称
    /// </summary>
    private QMUILabelExtend mNameLabel = null;
    /// <summary>
    /// 名称
    /// </summary>
    private UIInput mDetailLabel = null;

    /// <summary>
    /// Caches the labels and input, wires OK, cancel and close, sets the fixed button labels once
    /// and registers the screen with GuildManager.
    /// </summary>
    private void Awake()
    {
        mTran = this.transform;

        mOkBtn = mTran.FindChild("Content/BtnContainer/OkBtn");
        mNoBtn = mTran.FindChild("Content/BtnContainer/NoBtn");

        mTitleLabel = mTran.FindChild("Content/MidContainer1/Title").GetComponent<QMUILabelExtend>();
        mNameLabel = mTran.FindChild("Content/MidContainer1/NameLabel").GetComponent<QMUILabelExtend>();
        mDetailLabel = mTran.FindChild("Content/MidContainer2/Table/DetailLabel").GetComponent<UIInput>();

        UIEventListener.Get(mOkBtn.gameObject).onClick = OnOkClick;
        UIEventListener.Get(mNoBtn.gameObject).onClick = OnCancelClick;
        UIEventListener.Get(mTran.FindChild("Content/TopContainer/CloseBtn").gameObject).onClick = OnCancelClick;

        mOkBtn.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(15001);
        mNoBtn.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(15135);

        GuildManager.GetInstance().RegisterScreen(this);

        mDetailLabel.onSubmit = OnInputSubmit;
    }

    protected override void LogicOnEnable()
    {
        // Any other event leaves the labels and input as they were last filled.
        if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.NOTICE_CHOOSE_SET_NOTICE)
        {
            InitChangeNotice();
        }
        else if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.NOTICE_CHOOSE_DETAIL)
        {
            InitChangeDestribution();
        }

        EndLogic();
    }

    /// <summary>
    /// 改公会公告
    /// </summary>
    private void InitChangeNotice()
    {
        if (mTitleLabel != null)
        {
            mTitleLabel.SetText(new LocalizedText2(17345));
        }
        if (mNameLabel != null)
        {
            mNameLabel.SetText(new LocalizedText2(173423));
        }
        if (mDetailLabel != null)
        {
            // The input starts with the guild's current notice, so OK with no edits resends the
            // same text.
            mDetailLabel.text = GuildManager.GetInstance().GetSelfGuildNotice();
        }
    }

    /// <summary>
    /// 改公会描述
    /// </summary>
    private void InitChangeDestribution()
    {
        if (mTitleLabel != null)
        {
            mTitleLabel.SetText(new LocalizedText2(17346));
        }

        if (mNameLabel != null)
        {
            mNameLabel.SetText(new LocalizedText2(173424));
        }
        
		if (mDetailLabel != null)
        {
            mDetailLabel.text = GuildManager.GetInstance().GetSelfGuildDeclare();
        }
    }

    public void SetSuccess()
    {
        // Any event other than the notice event saves the input as the guild description.
        if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.NOTICE_CHOOSE_SET_NOTICE)
        {
            GuildManager.GetInstance().SetSelfGuildNotice(mDetailLabel.text);
        }
        else
        {
            GuildManager.GetInstance().SetSelfGuildDeclare(mDetailLabel.text);
        }

        ShowSuccessNotice();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_SET_NOTICE_SCREEN, SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN);
    }

    private void ShowSuccessNotice()
    {
        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17361), NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// 改公告或者修改公会描述
    /// </summary>
    /// <param name="go"></param>
    private void OnOkClick(GameObject go)
    {
        // Nothing is sent when CheckName fails, and the text stays in the input for editing.
        if (CheckName(mDetailLabel.text))
        {
            if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.NOTICE_CHOOSE_SET_NOTICE)
            {
                // Notice edits go through SendGuildRequestO and description edits through
                // SendGuildRequestN; any other event sends nothing.
                GuildManager.GetInstance().SendGuildRequestO(mDetailLabel.text);
            }
            else if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.NOTICE_CHOOSE_DETAIL)
            {
                GuildManager.GetInstance().SendGuildRequestN(mDetailLabel.text);
            }
        }
    }

    /// <summary>
    /// 取消改公告或者修改公会描述
    /// </summary>
    /// <param name="go"></param>
    private void OnCancelClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_SET_NOTICE_SCREEN, SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN);
    }

    /// <summary>
    /// 输入回车确认
    /// </summary>
    /// <param name="text"></param>
    private void OnInputSubmit(string text)
    {
    }

    private bool CheckName(string name)
    {
        // Length is measured with CommonTools.GetStringBytesLength and must be at most 60; longer
        // text returns false with no notice, while text with a sensitive word shows notice 17407
        // and returns false.
        if (CommonTools.GetStringBytesLength(name) <= 60)
        {
            if (NameFilter.ContainsSensitiveWord(name))
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17407), NoticeStyle.DefaultParam);

                return false;
            }
            return true;
        }
        else
        {
            return false;
        }

    }
    protected override void LogicOnDisable()
    {
    }
}
