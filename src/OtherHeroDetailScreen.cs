/*
 * Popup with another player's hero details. Init stores the player id, shows or hides the
 * add-friend button and passes the id to three child components: the team list, the model view and
 * the message panel. The other public methods forward a chosen slot to one of those children.
 * Closing switches away from this screen, reopens any screen waiting to be opened and stops audio.
 */
using UnityEngine;


[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class OtherHeroDetailScreen
    : PopRegisteredInScreenType
{
    private Transform mTran;

    /// <summary>
    /// Player id from the last Init; CurrenFightDragItem does not pass it on, so the message panel
    /// must already have been set up with it.
    /// </summary>
    private int otherplayerid;

    private bool mShowFriend = true;

    private void Awake()
    {
        UIEventListener.Get(base.transform.FindChild(UIMessageBox.sNOBUTTONNAME).gameObject).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable()
    {
    }

    protected override void LogicOnDisable()
    {
        // Notices started under this screen are ended when it is disabled.
        NoticeManager.Instance.EndNoticeByScreenDisable();
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }

    public void Init(int OtherPlayerId)
    {
        // Behaves like the two-argument overload with showFriend true, so the add-friend button is
        // always shown.
        this.otherplayerid = OtherPlayerId;
        this.mShowFriend = true;
        if (!this.mShowFriend)
        {
            base.transform.FindChild(HeroScreen.ADDFRIENDBUTTON).gameObject.SetActive(false);
        }
        else
        {
            base.transform.FindChild(HeroScreen.ADDFRIENDBUTTON).gameObject.SetActive(true);
        }
        base.transform.FindChild(GameRankViewScreen.EQUIP_ITEMS).GetComponent<OtherHeroTeamScreen>().Init(this.otherplayerid);
        base.transform.FindChild(HeroScreen.HERO_MODEL_SHOW_POSITION).GetComponent<OtherFightHeroModel>().Init(this.otherplayerid);
        // The message panel always opens on the first slot.
        base.transform.FindChild(HeroScreen.HEROMESSAGE).GetComponent<OtherHeroMessageScreen>().Init(FIGHT_EQUIP_INDEX.FIRST, this.otherplayerid);
        this.EndLogic();
    }

    public void Init(int OtherPlayerId, bool showFriend)
    {
        this.otherplayerid = OtherPlayerId;
        this.mShowFriend = showFriend;
        if (!this.mShowFriend)
        {
            base.transform.FindChild(HeroScreen.ADDFRIENDBUTTON).gameObject.SetActive(false);
        }
        else
        {
            base.transform.FindChild(HeroScreen.ADDFRIENDBUTTON).gameObject.SetActive(true);
        }
        base.transform.FindChild(GameRankViewScreen.EQUIP_ITEMS).GetComponent<OtherHeroTeamScreen>().Init(this.otherplayerid);
        base.transform.FindChild(HeroScreen.HERO_MODEL_SHOW_POSITION).GetComponent<OtherFightHeroModel>().Init(this.otherplayerid);
        base.transform.FindChild(HeroScreen.HEROMESSAGE).GetComponent<OtherHeroMessageScreen>().Init(FIGHT_EQUIP_INDEX.FIRST, this.otherplayerid);
        this.EndLogic();
    }

    public void CurrentFightItem(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Sets up the message panel again for the chosen slot, with the stored player id.
        base.transform.FindChild(HeroScreen.HEROMESSAGE).GetComponent<OtherHeroMessageScreen>().Init(fightIndex, this.otherplayerid);
    }

    public void CurrenFightDragItem(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Only the slot is passed here; the panel keeps the player from its earlier Init.
        base.transform.FindChild(HeroScreen.HEROMESSAGE).GetComponent<OtherHeroMessageScreen>().DragInit(fightIndex);
    }

    public OtherHeroMessageScreen GetHeroMessage()
    {
        // The panel is looked up by child name on every call rather than kept in a field.
        return base.transform.FindChild(HeroScreen.HEROMESSAGE).GetComponent<OtherHeroMessageScreen>();
    }

    private void OnCloseClick(GameObject go)
    {
        // Switches away from this screen to SCREEN_TYPE.UNKNOWN before reopening any queued
        // screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.OtherHeroDetail, SCREEN_TYPE.UNKNOWN);
        this.OpenNeedOpenScreen();
        AudioPlayer.Instance.StopPlay();
    }

    public void ViewCurrentHero(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Goes through the team list's click handler instead of calling the model or message
        // components directly.
        base.transform.FindChild(GameRankViewScreen.EQUIP_ITEMS).GetComponent<OtherHeroTeamScreen>().OnFightItemClick(fightIndex);
    }
}
