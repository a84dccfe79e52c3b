/*
 * Shows the world-boss damage ranking as a last-hit row plus a top-ten list, both rebuilt on each
 * enable from WorldBossManager data and the reward configs. InitFinal fills the last-hit row, or a
 * placeholder while the boss is alive or when no last hit is recorded, then adds the type-2 hurt
 * reward. InitTopTen reuses or creates ten rows from a template, fills each from the ranking or
 * leaves it empty, and attaches the reward for its position. The table is laid out again only if
 * rows were created. Closing resets the drag panel and switches screens.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using GameConfig;
using App.Smithy;
using Display;
using Strings;
using Traps;

[ObfuscationAttribute(Exclude = true)]
public class WorldBossRankScreen : BaseUI
{
    /// <summary>
    /// Ten rows are always built, even when fewer players are ranked; missing ranks get an empty
    /// row.
    /// </summary>
    public const int TOP_COUNT = 10;

    Transform mCloseBtn;
    Transform mFinalBloodItem;
    Transform mTable;
    /// <summary>
    /// Template row that is cloned for any rank row not already under mTable.
    /// </summary>
    Transform mDemo;

    public WorldBossRankScreen ()
    {}

    void Awake ()
    {
        mCloseBtn = transform.FindChild( EncodedStringCache.WorldBossCloseButton() );
        mFinalBloodItem = transform.FindChild( EncodedStringCache.CurrentBloodItem() );
        mTable = transform.FindChild( EncodedStringCache.RankGrid() );
        mDemo = transform.FindChild( EncodedStringCache.RankItemDemo() );

        UIEventListener.Get( mCloseBtn.gameObject ).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable ()
    {
        // Both parts are refilled on every enable, so the screen reflects the latest boss state.
        InitFinal();
        InitTopTen();

        EndLogic();
    }

    protected override void LogicOnDisable ()
    {
        
    }

    private void InitFinal()
    {
        // While a boss is alive no last-hit player is shown; the row shows only text 16514.
        if ( WorldBossManager.Instance().HasBossAlive() )
        {
            if ( mFinalBloodItem != null )
            {
                mFinalBloodItem.FindChild( EncodedStringCache.RankHeroItem() ).gameObject.SetActive( false );
                mFinalBloodItem.FindChild( EncodedStringCache.RankNameItem() ).gameObject.SetActive( false );
                mFinalBloodItem.FindChild( EncodedStringCache.RankVerify() ).gameObject.SetActive( true );
                mFinalBloodItem.FindChild( EncodedStringCache.RankVerify() ).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2( 16514 ) );
            }
        }
        else
        {
            if ( mFinalBloodItem != null )
            {
                // Once the boss is gone, the recorded last hit fills the row; null means none was
                // recorded, and the row shows an empty placeholder.
                HurtRank hr = WorldBossManager.Instance().GetLastBlood();

                if ( hr != null )
                {
                    mFinalBloodItem.FindChild( EncodedStringCache.RankHeroItem() ).gameObject.SetActive( true );
                    mFinalBloodItem.FindChild( EncodedStringCache.RankNameItem() ).gameObject.SetActive( true );
                    mFinalBloodItem.FindChild( EncodedStringCache.RankVerify() ).gameObject.SetActive( false );

                    // The level text is the cached prefix followed by the level number.
                    mFinalBloodItem.FindChild( EncodedStringCache.RankLevelBg() ).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2( EncodedStringCache.Id() + hr.iRoleLv ) );

                    QMUILabelExtend nameLabel = mFinalBloodItem.FindChild( EncodedStringCache.RankNameLabel() ).GetComponent<QMUILabelExtend>();
                    // The name colour comes from the player's talent index.
                    TeamTalentData talent = new TeamTalentData( hr.iTalian );
                    ColorTag color = TalentDisplay.GetTalentColorType( talent.TalentIndex );
                    nameLabel.SetText( new LocalizedText2( hr.strName, color ) );

                    mFinalBloodItem.FindChild( EncodedStringCache.RankDamage() ).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2( hr.iHurt.ToString() ) );

                    // Loads the profile icon by its picture id, passing a default hero icon as the
                    // alternative source.
                    mFinalBloodItem.FindChild( EncodedStringCache.RankHeroLabel() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureDetail, 
                                                                                                          QMConfigCenter.Instance.ProfileIconMgr.GetIconName( hr.iPicid ), 
                                                                                                          ResourceType.TextureDetail,
                                                                                                          EncodedStringCache.DefaultHeroItemIcon() );

                    // The head frame is shown for the player's VIP level; the empty case uses 0.
                    mFinalBloodItem.FindChild( EncodedStringCache.AddBack() ).GetComponent<HeadIconBgHandler>().Show( hr.iVipLv );
                }
                else
                {
                    mFinalBloodItem.FindChild( EncodedStringCache.RankHeroItem() ).gameObject.SetActive( false );
                    mFinalBloodItem.FindChild( EncodedStringCache.RankNameItem() ).gameObject.SetActive( false );
                    mFinalBloodItem.FindChild( EncodedStringCache.RankVerify() ).gameObject.SetActive( true );

                    mFinalBloodItem.FindChild( EncodedStringCache.RankHeroLabel() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureDetail,
                                                                                                          EncodedStringCache.EmptyHeroName() );
                    mFinalBloodItem.FindChild( EncodedStringCache.AddBack() ).GetComponent<HeadIconBgHandler>().Show( 0 );
                }
            }
        }

        // Reward type 2 is the one shown in this row. Only gold and HYDrop entries are displayed
        // and other resource types are skipped; a later entry of the same type overwrites an
        // earlier one.
        QMWorldBossHurtRewardConfig hurtRewardConf = QMConfigCenter.Instance.WorldBossHurtRewardManager.GetConfByRewardType( 2 );
        if ( hurtRewardConf != null )
        {
            for ( int i = 0; i < hurtRewardConf.astAward.Length; ++i )
            {
                enResourceType eType = ( enResourceType )hurtRewardConf.astAward[ i ].iItype;
                int rCount = hurtRewardConf.astAward[ i ].iIcount;
                string iconName = QMNGUITools.GetResourceIconName( ( enResourceType )hurtRewardConf.astAward[ i ].iItype );
                if ( eType == enResourceType.enResource_Gold )
                {
                    mFinalBloodItem.FindChild( EncodedStringCache.GoldLabel() ).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2( rCount.ToString() ) );
                    mFinalBloodItem.FindChild( EncodedStringCache.GoldIcon() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureLow, iconName );
                }
                else if ( eType == enResourceType.enResource_HYDrop )
                {
                    mFinalBloodItem.FindChild( EncodedStringCache.HyDropLabel() ).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2( rCount.ToString() ) );
                    mFinalBloodItem.FindChild( EncodedStringCache.HyDropIcon() ).GetComponent<QMUITextureLoader>().StartLoad( ResourceType.TextureLow, iconName );
                }
            }
        }
    }

	private void InitTopTen ()
	{
        // Ranking entries are matched to rows by list position.
        List<HurtRank> hrList = WorldBossManager.Instance().GetHurtRanking();

        bool dirty = false;
        int rankIndex = 0;

        for ( int i = 0; i < TOP_COUNT; ++i )
        {
            rankIndex = i;


            // An index past the end of the ranking gives null; with 4 ranked players, rows 4 to 9
            // are empty.
            HurtRank hr = hrList.Count > i ? hrList[ i ] : null;

            // Rows are found by name prefix plus index, so reopening the screen reuses rows from
            // earlier enables instead of cloning new ones.
            Transform tempTran = mTable.FindChild( EncodedStringCache.HurtTopPrefix() + rankIndex );
            if ( tempTran == null )
            {
                GameObject itemObj = UnityMiddleWare.InstantiateGameObject( mDemo );
                itemObj.name = EncodedStringCache.HurtTopPrefix() + rankIndex;
                itemObj.transform.parent = mTable;
                itemObj.transform.localScale = Vector3.one;
                tempTran = itemObj.transform;

                // Only a newly cloned row requires the table to be laid out again.
                dirty = true;
            }
			
            // Each of the ten rows is activated, whether it is filled or empty.
            tempTran.gameObject.SetActive ( true );

			
            // A missing entry, or one whose index is below 1, is shown as an empty slot.
            if (hr != null && hr.iIdx >= 1 ) {
                // Ranks 1 to 3 use a medal sprite and hide the number; higher ranks show the
                // number instead.
                if (hr.iIdx <= 3) {
                    tempTran.FindChild (EncodedStringCache.RankNumber()).gameObject.SetActive (false);
                    tempTran.FindChild (EncodedStringCache.RankSprite()).gameObject.SetActive (true);
                    // The sprite is chosen by the rank stored in the entry, not by the row
                    // position.
                    tempTran.FindChild (EncodedStringCache.RankSprite()).GetComponent<UISprite>().spriteName = GetRankSpriteName( hr.iIdx);
                } else {
                    tempTran.FindChild (EncodedStringCache.RankNumber()).gameObject.SetActive (true);
                    tempTran.FindChild (EncodedStringCache.RankSprite()).gameObject.SetActive (false);
                    // Ranks above 3 are drawn as picture digits.
                    tempTran.FindChild (EncodedStringCache.RankNumber()).GetComponent<QMUIPicLabel> ().SetTex (hr.iIdx, Tier.Unlocked);
                }

                tempTran.FindChild (EncodedStringCache.RankNameItem()).gameObject.SetActive (true);
                tempTran.FindChild (EncodedStringCache.RankVerify()).gameObject.SetActive (false);

                tempTran.FindChild (EncodedStringCache.RankLevelBg()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (EncodedStringCache.Id () + hr.iRoleLv));

                QMUILabelExtend nameLabel = tempTran.FindChild (EncodedStringCache.RankNameLabel()).GetComponent<QMUILabelExtend> ();
                TeamTalentData talent = new TeamTalentData (hr.iTalian);
                ColorTag color = TalentDisplay.GetTalentColorType (talent.TalentIndex);
                nameLabel.SetText (new LocalizedText2 (hr.strName, color));

                tempTran.FindChild (EncodedStringCache.RankHeroItem()).gameObject.SetActive (true);

                tempTran.FindChild (EncodedStringCache.RankDamage()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (hr.iHurt.ToString ()));

                tempTran.FindChild (EncodedStringCache.RankHeroLabel()).GetComponent<QMUITextureLoader> ().StartLoad (ResourceType.TextureDetail,
                                                                                           QMConfigCenter.Instance.ProfileIconMgr.GetIconName (hr.iPicid),
                                                                                           ResourceType.TextureDetail, EncodedStringCache.DefaultHeroItemIcon ());

                tempTran.FindChild (EncodedStringCache.AddBack()).GetComponent<HeadIconBgHandler> ().Show (hr.iVipLv);
        } else {
                // Empty rows hide the hero and name parts, show the verify label, and load the
                // empty-hero texture with VIP frame 0; the verify label's text is not set here.
                tempTran.FindChild (EncodedStringCache.RankHeroItem()).gameObject.SetActive (false);
                tempTran.FindChild (EncodedStringCache.RankNameItem()).gameObject.SetActive (false);
                tempTran.FindChild (EncodedStringCache.RankVerify()).gameObject.SetActive (true);

                tempTran.FindChild (EncodedStringCache.RankHeroLabel()).GetComponent<QMUITextureLoader> ().StartLoad (ResourceType.TextureDetail, EncodedStringCache.EmptyHeroName ());
                tempTran.FindChild (EncodedStringCache.AddBack()).GetComponent<HeadIconBgHandler> ().Show (0);
        }



            // The reward is looked up by the 1-based row position, so row 0 shows the rank-1
            // reward even when that slot is empty.
            QMWorldBossRankRewardConfig rankConf = QMConfigCenter.Instance.WorldBossRankManager.GetWorldBossRankRewardByIndex( rankIndex + 1 );
            if (rankConf != null) {
                for ( int j = 0; j < rankConf.astAward.Length; ++j ) {
                    enResourceType eType = ( enResourceType )rankConf.astAward[j].iItype;
                    int rCount = rankConf.astAward[j].iIcount;
                    string iconName = QMNGUITools.GetResourceIconName ((enResourceType)rankConf.astAward [j].iItype);
                    if (eType == enResourceType.enResource_Gold) {
                        tempTran.FindChild (EncodedStringCache.GoldLabel()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (rCount.ToString ()));
                        tempTran.FindChild (EncodedStringCache.GoldIcon()).GetComponent<QMUITextureLoader> ().StartLoad (ResourceType.TextureLow, iconName);
                    } else if (eType == enResourceType.enResource_HYDrop) {
                        tempTran.FindChild (EncodedStringCache.HyDropLabel()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (rCount.ToString ()));
                        tempTran.FindChild (EncodedStringCache.HyDropIcon()).GetComponent<QMUITextureLoader> ().StartLoad (ResourceType.TextureLow, iconName);
                    }
                }
            }
        }

        // The UITable is enabled and repositioned only when a row was cloned; if all ten rows
        // already existed, the current layout stays.
        if ( dirty )
        {
            mTable.GetComponent<UITable>().enabled = true;
            mTable.GetComponent<UITable>().Reposition();
        }
	}

    /// <summary>
    /// Maps ranks 1, 2 and 3 to the gold, silver and copper sprite names; any other value gives an
    /// empty string, though InitTopTen only calls this for 1 to 3.
    /// </summary>
    string GetRankSpriteName( int index )
    {
        if ( index == 1 )
           return EncodedStringCache.RankGoldSpriteName();
        if ( index == 2 )
           return EncodedStringCache.RankSilverSpriteName();
        if ( index == 3 )
           return EncodedStringCache.RankCopperSpriteName();

        return string.Empty;
    }

	private void OnCloseClick( GameObject go )
	{
        // The scroll view is reset before leaving, and this is skipped when the drag panel has no
        // panel.
        if( mTable!=null && mTable.parent.GetComponent<UIDragablePanelExtend>().panel!=null )
        {
            mTable.parent.GetComponent<UIDragablePanelExtend>().ResetPosition();
        }

		// Switches from the WORLDBOSSSHOP screen type to none.
		RootUIManager.Instance.SwitchTargetScreen( SCREEN_TYPE.WORLDBOSSSHOP, RootUIManager.NullScreenType );
	}
}
