/*
 * A popup screen that passes calls to two child panels, found by name in Awake: the team panel's
 * ScreenTeamMessage and the hero panel's ScreenHeroMessage. InitTeamScreen, CurrentFightItem and
 * CurrenFightDragItem choose which fight slot the hero panel shows. RefreshFightPower and
 * ViewCurrentHero go to the team panel. Closing resets the fight soldiers, switches to the line
 * screen, calls OpenNeedOpenScreen and stops audio.
 */
using UnityEngine;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroTeamScreen : PopRegisteredInScreenType
{
    // child names in the prefab (hidden strings: each is a key made from its own name)
    const string TeamMassagePrefab = "TeamMassagePrefab", HeroMessagePrefab = "HeroMessagePrefab", BtnClose = "BtnClose";
    private Transform mTran;
    private Transform mTeamMessage;                     //队伍信息
    private Transform mHeroMessage;                     //英雄信息

    private void Awake()
    {
        mTran = this.transform;
        mTeamMessage = mTran.FindChild(TeamMassagePrefab);
        mHeroMessage = mTran.FindChild(HeroMessagePrefab);

        UIEventListener.Get(mTran.FindChild(BtnClose).gameObject).onClick = OnCloseClick;

    }

    protected override void LogicOnEnable()
    {
        // Enabling ends the screen's loading logic at once, because this screen has no load step
        // of its own.
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        // Notices tied to this screen are ended when it is disabled.
        NoticeManager.Instance.EndNoticeByScreenDisable();
    }

    public void InitTeamScreen(INSCRIPTION_OR_EQUIP types)
    {
        // The hero panel always starts on the first fight slot.
        mHeroMessage.GetComponent<ScreenHeroMessage>().Init(FIGHT_EQUIP_INDEX.FIRST, types);
    }

    public void CurrentFightItem(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Unlike InitTeamScreen, this call passes no INSCRIPTION_OR_EQUIP type, so only the slot
        // changes.
        mHeroMessage.GetComponent<ScreenHeroMessage>().Init(fightIndex);
    }

    public void CurrenFightDragItem(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Drag-driven slot changes go through DragInit rather than Init.
        mHeroMessage.GetComponent<ScreenHeroMessage>().DragInit(fightIndex);
    }

	public ScreenHeroMessage GetHeroMessage()
	{
		return this.mHeroMessage.GetComponent<ScreenHeroMessage>();
	}

    private void OnCloseClick(GameObject go)
    {
        // Fight soldiers are reset before leaving for the line screen.
        MainSceneSoldierManager.Instance().ResetFightSoldiers();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.LINE_SCREEN, SCREEN_TYPE.UNKNOWN);
        OpenNeedOpenScreen();


        AudioPlayer.Instance.StopPlay();
    }

    public void RefreshFightPower(int fightPower)
    {
        mTeamMessage.GetComponent<ScreenTeamMessage>().FillFightPower(fightPower);
    }

    public void ViewCurrentHero(FIGHT_EQUIP_INDEX fightIndex)
    {
        // Routed through the team panel's OnFightItemClick, the same path a slot click takes.
        mTeamMessage.GetComponent<ScreenTeamMessage>().OnFightItemClick(fightIndex);
    }

    public bool GetIsEquip()
    {
        // The equip flag is held by the hero panel; this screen only forwards reads and writes.
        return mHeroMessage.GetComponent<ScreenHeroMessage>().GetIsEquip();
    }

    public void SetIsEquip(bool bo)
    {
        mHeroMessage.GetComponent<ScreenHeroMessage>().SetIsEquip(bo);
    }

}
