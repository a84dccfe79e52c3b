/*
 * Hosts four buddy panels as child objects and switches between them with tag buttons. Awake
 * labels the tags and wires the clicks. LogicOnEnable picks the starting tab: the buddy tab when
 * the player has buddies; otherwise the detail tab if a BUDDY_APPLY message is waiting, else the
 * add tab. OnTagClick reads a tab number from the clicked object's parent name, and
 * RefreshTagState switches each numbered tag's on and off nodes. The back button returns to the
 * friend system screen, passing the source screen stored by SetSourceScreen.
 */
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class PlayerBuddyScreen : BaseUI
{
    private Transform mTran;

    private GameObject mPlayerBuddyList;
    private GameObject mInformationList;
    private GameObject mAddBuddyList;
    private GameObject mFightRecordList;

    private const string TAG_NAME = "tag_";

    private void Awake()
    {
        this.mTran = base.transform;

        this.mPlayerBuddyList = this.mTran.FindChild("PlayerBuddyList").gameObject;
        this.mInformationList = this.mTran.FindChild("InformationList").gameObject;
        this.mAddBuddyList = this.mTran.FindChild("AddBuddyList").gameObject;
        this.mFightRecordList = this.mTran.FindChild("FightRecordList").gameObject;


        // Back goes through OnBackClick, which reads mSourceType, so SetSourceScreen has to run
        // first for the right screen to be passed on.
        UIEventListener.Get(mTran.FindChild("Button").gameObject).onClick = OnBackClick;

        Transform tagsTran = this.mTran.FindChild("Tags");

        // Each tab has an up and a down object, and both carry the same text.
        tagsTran.FindChild("Tag_Up_Buddy/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13449, ColorTag.Tone1));
        tagsTran.FindChild("Tag_Down_Buddy/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13449, ColorTag.Tone1));

        tagsTran.FindChild("Tag_Up_Detail/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13450, ColorTag.Tone1));
        tagsTran.FindChild("Tag_Down_Detail/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13450, ColorTag.Tone1));

        tagsTran.FindChild("Tag_Up_Add/Label").GetComponent<QMUILabelExtend>().SetText(200119);
        // The down Add label is built from a prefix, the localized text and a suffix, all taken
        // from EncodedStringCache.
        tagsTran.FindChild("Tag_Down_Add/Label").GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetAddTagPrefix() + LocalizedText2.GetTextById(200119) + EncodedStringCache.GetString230());

        tagsTran.FindChild("Tag_Up_Record/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13451, ColorTag.Tone1));
        tagsTran.FindChild("Tag_Down_Record/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13451, ColorTag.Tone1));

        // Only four of the eight tag objects get a handler, and all four call OnTagClick, which
        // reads the clicked object's parent name to pick the tab.
        UIEventListener.Get(tagsTran.FindChild("Tag_Up_Buddy").gameObject).onClick = this.OnTagClick;
        UIEventListener.Get(tagsTran.FindChild("Tag_Down_Detail").gameObject).onClick = this.OnTagClick;
        UIEventListener.Get(tagsTran.FindChild("Tag_Down_Add").gameObject).onClick = this.OnTagClick;
        UIEventListener.Get(tagsTran.FindChild("Tag_Up_Record").gameObject).onClick = this.OnTagClick;
    }

    protected override void LogicOnEnable()
    {
        List<int> playerBuddyList = BuddyManager.Instance.GetBuddies();

        // With no buddies, the messages are scanned and the loop stops at the first BUDDY_APPLY.
        if (playerBuddyList.Count == 0)
        {
            bool existApply = false;
            List<BuddyMessage> list = BuddyMessageManager.Instance.GetMessages();
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].Kind == BuddyMessage.MessageType.BUDDY_APPLY)
                {
                    existApply = true;
                    break;
                }
            }

            if (existApply)
            {
                this.OnTagClick(this.mTran.FindChild("Tags/Tag_Up_Detail").gameObject);
            }
            else
            {
                this.OnTagClick(this.mTran.FindChild("Tags/Tag_Up_Add").gameObject);
            }
        }
        else
        {
            this.OnTagClick(this.mTran.FindChild("Tags/Tag_Down_Buddy").gameObject);
        }

        // EndLogic runs after the starting tab has been chosen, whichever branch was taken.
        this.EndLogic();
    }

    protected override void LogicOnDisable()
    {
        // Resets the source, so a later back click passes SCREEN_UNKNOWN unless SetSourceScreen is
        // called again.
        this.mSourceType = SCREEN_TYPE.SCREEN_UNKNOWN;
        PlayerSimpleInfoCache.Instance().ClearLoadItems();
        BuddyManager.Instance.ClearSentApplies();
    }


    private void OnTagClick(GameObject go)
    {
        // Uses the parent's name with the prefix length cut off; for example, "tag_3" gives "3",
        // which selects the fight record panel. A parent name shorter than the prefix makes
        // Substring throw, and text that is not an int leaves every panel unchanged.
        string tagName = go.transform.parent.gameObject.name;
        tagName = tagName.Substring(TAG_NAME.Length);

        int index = 0;
        if (int.TryParse(tagName, out index))
        {
            // Tag visuals are refreshed before the panels switch. An index outside 1 to 4 turns
            // every tag off but leaves the panels as they were.
            this.RefreshTagState(index);

            // Each branch deactivates the other three panels before activating its own, so exactly
            // one panel is active afterwards.
            if (index == 1)
            {
                this.mInformationList.SetActive(false);
                this.mAddBuddyList.SetActive(false);
                this.mFightRecordList.SetActive(false);
                this.mPlayerBuddyList.SetActive(true);
            }
            else if (index == 2)
            {
                this.mPlayerBuddyList.SetActive(false);
                this.mAddBuddyList.SetActive(false);
                this.mFightRecordList.SetActive(false);
                this.mInformationList.SetActive(true);
            }
            else if (index == 3)
            {
                this.mPlayerBuddyList.SetActive(false);
                this.mInformationList.SetActive(false);
                this.mAddBuddyList.SetActive(false);
                this.mFightRecordList.SetActive(true);
            }
            else if (index == 4)
            {
                this.mFightRecordList.SetActive(false);
                this.mPlayerBuddyList.SetActive(false);
                this.mInformationList.SetActive(false);
                this.mAddBuddyList.SetActive(true);
            }
        }
    }

    private void RefreshTagState(int index)
    {
        // Looks up tags "tag_1" to "tag_4" under Tags and skips any that are missing.
        for (int i = 1; i <= 4; ++i)
        {
            Transform tranTag = this.mTran.FindChild("Tags/" + TAG_NAME + i);
            if (tranTag != null)
            {
                if (index == i)
                {
                    // The selected tag shows its on node and hides its off node; every other tag
                    // shows the reverse.
                    tranTag.FindChild(EncodedStringCache.GetOnNodeName()).gameObject.SetActive(true);
                    tranTag.FindChild(EncodedStringCache.GetOffNodeName()).gameObject.SetActive(false);
                }
                else
                {
                    tranTag.FindChild(EncodedStringCache.GetOnNodeName()).gameObject.SetActive(false);
                    tranTag.FindChild(EncodedStringCache.GetOffNodeName()).gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Stores the screen that the back button passes on; LogicOnDisable resets it.
    /// </summary>
    public void SetSourceScreen(SCREEN_TYPE type)
    {
        this.mSourceType = type;
    }

    void OnBackClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_FRIEND_SYSTEM, mSourceType);

    }
}
