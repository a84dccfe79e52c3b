namespace GameProtocol.CS
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="CSMsgBody")]
    public partial class CSMsgBody : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each field is one message slot of CSMsgBody, typed with the message class it carries.
        /// None of these fields has a ProtoMember attribute, and the ProtoContract sets no
        /// ImplicitFields, so protobuf-net does not map the fields on their own. The wire tag of
        /// each slot comes from whichever member carries the attribute for it. Tags, not
        /// declaration order, fix the encoded layout. Moving a field within this list leaves the
        /// bytes unchanged, but giving a slot a new tag stops it decoding against peers that still
        /// use the old one. The contract name "CSMsgBody" is set explicitly, so renaming the C#
        /// class does not rename the schema type. The Serializable attribute belongs to .NET
        /// runtime serialization and plays no part in the protobuf encoding.
        /// </summary>
        private AccountDB_AddAccount_Request _m_stAccountDB_AddAccount_Request;
        private AccountDB_AddAccount_Response _m_stAccountDB_AddAccount_Response;
        /// <summary>
        /// These four AccountDB slots are named Delete, Fetch and Update, while their types are
        /// AccountDB_DeleteAccount_*, AccountDB_FetchAccount_* and AccountDB_UpdateAccount_*. The
        /// type decides what a slot carries, so search by type name.
        /// </summary>
        private AccountDB_DeleteAccount_Request _m_stAccountDB_Delete_Request;
        private AccountDB_DeleteAccount_Response _m_stAccountDB_Delete_Response;
        private AccountDB_FetchAccount_Request _m_stAccountDB_Fetch_Request;
        private AccountDB_FetchAccount_Response _m_stAccountDB_Fetch_Response;
        private AccountDB_UpdateAccount_Request _m_stAccountDB_Update_Request;
        private AccountDB_UpdateAccount_Response _m_stAccountDB_Update_Response;
        private RegAuth_RegAccount_Request _m_stRegAuth_RegAccount_Request;
        private RegAuth_RegAccount_Response _m_stRegAuth_RegAccount_Response;
        private RegAuth_AuthAccount_Request _m_stRegAuth_AuthAccount_Request;
        private RegAuth_AuthAccount_Response _m_stRegAuth_AuthAccount_Response;
        private RegAuth_UpdateLastWorld_Request _m_stRegAuth_UpdateLastWorld_Request;
        /// <summary>
        /// Typed RegAuth_UpdateLastWorld_Response, the response type matching the UpdateLastWorld
        /// request slot above it, although the field name reads UpdateAccount.
        /// </summary>
        private RegAuth_UpdateLastWorld_Response _m_stRegAuth_UpdateAccount_Response;
        private RegAuth_BindActiveCode_Request _m_stRegAuth_BindActiveCode_Request;
        private RegAuth_BindActiveCode_Response _m_stRegAuth_BindActiveCode_Response;
        private RegAuth_UpdateServerInfo_Request _m_stRegAuth_UpdateServerInfo_Request;
        private RegAuth_UpdateServerInfo_Response _m_stRegAuth_UpdateServerInfo_Response;
        private AccountDB_BindActiveCode_Request _m_stAccountDB_BindActiveCode_Request;
        private AccountDB_BindActiveCode_Response _m_stAccountDB_BindActiveCode_Response;
        /// <summary>
        /// The account role slots drop the underscores, and their field names put Request or
        /// Response straight after the action. The types read CreateRole_Account_*,
        /// DeleteRole_Account_* and ListRole_Account_*, with Account after the action.
        /// </summary>
        private CreateRole_Account_Request _m_stAccountCreateRoleRequest;
        private CreateRole_Account_Response _m_stAccountCreateRoleResponse;
        private Account_ListZone_Request _m_stAccount_ListZone_Request;
        private Account_ListZone_Response _m_stAccount_ListZone_Response;
        private DeleteRole_Account_Request _m_stAccountDeleteRoleRequest;
        private DeleteRole_Account_Response _m_stAccountDeleteRoleResponse;
        private ListRole_Account_Request _m_stAccountListRoleRequest;
        private ListRole_Account_Response _m_stAccountListRoleResponse;
        private LogoutServer_Request _m_stLogoutServer_Request;
        private LogoutServer_Response _m_stLogoutServer_Response;
        private World_ZoneChanged_Notify _m_stWorld_ZoneChanged_Notify;
        private World_CreateRole_Request _m_stWorld_CreateRole_Request;
        private World_CreateRole_Response _m_stWorld_CreateRole_Response;
        private World_FetchRole_Request _m_stWorld_FetchRole_Request;
        private World_FetchRole_Response _m_stWorld_FetchRole_Response;
        private Zone_Logout_Notify _m_stZone_Logout_Notify;
        private World_UpdateRole_Request _m_stWorld_UpdateRole_Request;
        private World_UpdateRole_Response _m_stWorld_UpdateRole_Response;
        private Zone_GetFriendInfo_Request _m_stZone_GetFriendInfo_Request;
        private Zone_GetFriendInfo_Response _m_stZone_GetFriendInfo_Response;
        private Zone_LoginServer_Request _m_stZone_LoginServer_Request;
        private Zone_LoginServer_Response _m_stZone_LoginServer_Response;
        private World_KickRole_Request _m_stWorld_KickRole_Request;
        private World_KickRole_Response _m_stWorld_KickRole_Response;
        private Zone_OnlineRole_Request _m_stZone_OnlineRole_Request;
        private World_OnlineStat_Request _m_stWorld_OnlineStat_Request;
        private World_OnlineStat_Response _m_stWorld_OnlineStat_Response;
        private Zone_GameMaster_Request _m_stZone_GameMaster_Request;
        private Zone_GameMaster_Response _m_stZone_GameMaster_Response;
        private Zone_PveFinFight_Request _m_stZone_PveFinFight_Request;
        private Zone_PveFinFight_Response _m_stZone_PveFinFight_Response;
        private Zone_PveStartFight_Request _m_stZone_PveStartFight_Request;
        private Zone_PveStartFight_Response _m_stZone_PveStartFight_Response;
        private Zone_ResourceChange_Notify _m_stZone_ResourceChange_Notify;
        private Zone_UpgradeEquip_Request _m_stZone_UpgradeEquip_Request;
        private Zone_UpgradeEquip_Response _m_stZone_UpgradeEquip_Response;
        private Zone_KillMonster_Request _m_stZone_KillMonster_Request;
        private Zone_KillMonster_Response _m_stZone_KillMonster_Response;
        private Zone_HeroEquip_Request _m_stZone_HeroEquip_Request;
        private Zone_HeroEquip_Response _m_stZone_HeroEquip_Response;
        private Zone_HeroEmploy_Request _m_stZone_HeroEmploy_Request;
        private Zone_HeroEmploy_Response _m_stZone_HeroEmploy_Response;
        private Zone_SetFightForm_Request _m_stZone_SetFightForm_Request;
        private Zone_SetFightForm_Response _m_stZone_SetFightForm_Response;
        private Zone_SellUserItem_Request _m_stZone_SellUserItem_Request;
        private Zone_SellUserItem_Response _m_stZone_SellUserItem_Response;
        private Zone_UpgradeSkill_Request _m_stZone_UpgradeSkill_Request;
        private Zone_UpgradeSkill_Response _m_stZone_UpgradeSkill_Response;
        private Zone_EquipHeroSkill_Request _m_stZone_EquipHeroSkill_Request;
        private Zone_EquipHeroSkill_Response _m_stZone_EquipHeroSkill_Response;
        private Zone_RevivalHero_Request _m_stZone_RevivalHero_Request;
        private Zone_RevivalHero_Response _m_stZone_RevivalHero_Response;
        private Zone_NewRepEquip_Notify _m_stZone_NewRepEquip_Notify;
        private AddNewName_Request _m_stAddNewName_Request;
        private AddNewName_Response _m_stAddNewName_Response;
        private DeleteName_Request _m_stDeleteName_Request;
        private DeleteName_Response _m_stDeleteName_Response;
        private Zone_MarketLottery_Request _m_stZone_MarketLottery_Request;
        private Zone_MarketLottery_Response _m_stZone_MarketLottery_Response;
        private Zone_LotteryRecover_Notify _m_stZone_LotteryRecover_Notify;
        private Zone_UpdateBeginner_Request _m_stZone_UpdateBeginner_Request;
        private Zone_UpdateBeginner_Response _m_stZone_UpdateBeginner_Response;
        private Zone_UpgradeStar_Request _m_stZone_UpgradeStar_Request;
        private Zone_UpgradeStar_Response _m_stZone_UpgradeStar_Response;
        private Zone_UpgradeQuality_Request _m_stZone_UpgradeQuality_Request;
        private Zone_UpgradeQuality_Response _m_stZone_UpgradeQuality_Response;
        private Zone_AddRepBlock_Request _m_stZone_AddRepBlock_Request;
        private Zone_AddRepBlock_Response _m_stZone_AddRepBlock_Response;
        private Zone_RefineGold_Request _m_stZone_RefineGold_Request;
        private Zone_RefineGold_Response _m_stZone_RefineGold_Response;
        private Zone_RefineGold_Notify _m_stZone_RefineGold_Notify;
        private Zone_ExtractSoul_Request _m_stZone_ExtractSoul_Request;
        private Zone_ExtractSoul_Response _m_stZone_ExtractSoul_Response;
        /// <summary>
        /// The field name is spelled ReQuest; the type is Zone_ExchangeSoul_Request.
        /// </summary>
        private Zone_ExchangeSoul_Request _m_stZone_ExchangeSoul_ReQuest;
        private Zone_ExchangeSoul_Response _m_stZone_ExchangeSoul_Response;
        private Zone_FosterHero_Request _m_stZone_FosterHero_Request;
        private Zone_FosterHero_Response _m_stZone_FosterHero_Response;
        private Zone_StepUpHero_Request _m_stZone_StepUpHero_Request;
        private Zone_StepUpHero_Response _m_stZone_StepUpHero_Response;
        private Zone_SmritiHero_Request _m_stZone_SmritiHero_Request;
        private Zone_SmritiHero_Response _m_stZone_SmritiHero_Response;
        private Zone_NewRepProps_Notify _m_stZone_NewRepProps_Notify;
        private Zone_Items_Notify _m_stZone_Items_Notify;
        private Zone_MineQualityUp_Request _m_stZone_MineQualityUp_Request;
        private Zone_MineQualityUp_Response _m_stZone_MineQualityUp_Response;
        private Zone_UnLockMine_Request _m_stZone_UnLockMine_Request;
        private Zone_UnLockMine_Response _m_stZone_UnLockMine_Response;
        private Zone_GainGoldFromMine_Request _m_stZone_GainGoldFromMine_Request;
        private Zone_GainGoldFromMine_Response _m_stZone_GainGoldFromMine_Response;
        private Zone_SpeedUpMine_Request _m_stZone_SpeedUpMine_Request;
        private Zone_SpeedUpMine_Response _m_stZone_SpeedUpMine_Response;
        private Zone_MineCraft_Notify _m_stZone_MineCraft_Notify;
        private Zone_BuyEnergy_Response _m_stZone_BuyEnergy_Response;
        private Zone_UpdateBuyEnergyTimes_Notify _m_stZone_UpdateBuyEnergyTimes_Notify;
        private Zone_PveReset_Request _m_stZone_PveReset_Request;
        private Zone_PveReset_Response _m_stZone_PveReset_Response;
        private Zone_GetStarReward_Request _m_stZone_GetStarReward_Request;
        private Zone_GetStarReward_Response _m_stZone_GetStarReward_Response;
        private Zone_DailyFresh_Notify _m_stZone_DailyFresh_Notify;
        private Zone_DropReward_Notify _m_stZone_DropReward_Notify;
        private Zone_GetEnergyFresh_Notify _m_stZone_GetEnergyFresh_Notify;
        /// <summary>
        /// Here the response slot comes before the request slot, and the request field is spelled
        /// Resquest while its type is Zone_GetEnergy_Request. Request and response are not always
        /// declared in that order, so pair them by type name.
        /// </summary>
        private Zone_GetEnergy_Response _m_stZone_GetEnergy_Response;
        private Zone_GetEnergy_Request _m_stZone_GetEnergy_Resquest;
        private Zone_GetReward_Request _m_stZone_GetReward_Request;
        private Zone_GetReward_Response _m_stZone_GetReward_Response;
        private Zone_Hero_Notify _m_stZone_Hero_Notify;
        /// <summary>
        /// The matching Zone_FeedBack_Response slot is declared further down, after the equipment
        /// decompose pair, not next to this one.
        /// </summary>
        private Zone_FeedBack_Request _m_stZone_FeedBack_Request;
        private Zone_Compose_Request _m_stZone_Compose_Request;
        private Zone_Compose_Response _m_stZone_Compose_Response;
        private Zone_EquipStrengthen_Request _m_stZone_EquipStrengthen_Request;
        private Zone_EquipStrengthen_Response _m_stZone_EquipStrengthen_Response;
        private Zone_EquipRefine_Request _m_stZone_EquipRefine_Request;
        private Zone_EquipRefine_Response _m_stZone_EquipRefine_Response;
        private Zone_ApplyEquipRefine_Request _m_stZone_ApplyEquipRefine_Request;
        private Zone_ApplyEquipRefine_Response _m_stZone_ApplyEquipRefine_Response;
        private Zone_DropEquipRefine_Request _m_stZone_DropEquipRefine_Request;
        private Zone_DropEquipRefine_Response _m_stZone_DropEquipRefine_Response;
        private Zone_EquipDecompose_Request _m_stZone_EquipDecompose_Request;
        private Zone_EquipDecompose_Response _m_stZone_EquipDecompose_Response;
        /// <summary>
        /// Response for the Zone_FeedBack_Request slot declared further up, above the compose pair.
        /// </summary>
        private Zone_FeedBack_Response _m_stZone_FeedBack_Response;
        private Zone_UseItem_Request _m_stZone_UseItem_Request;
        private Zone_UseItem_Response _m_stZone_UseItem_Response;
        private Zone_HeartBeat_Request _m_stZone_HeartBeat_Request;
        private Zone_HeartBeat_Response _m_stZone_HeartBeat_Response;
        private Zone_MallBuyItem_Request _m_stZone_MallBuyItem_Request;
        private Zone_MallBuyItem_Response _m_stZone_MallBuyItem_Response;
        private Zone_CheckGiftCdk_Request _m_stZone_CheckGiftCdk_Request;
        private Zone_CheckGiftCdk_Response _m_stZone_CheckGiftCdk_Response;
        private Zone_UseGiftCdk_Request _m_stZone_UseGiftCdk_Request;
        private Zone_UseGiftCdk_Response _m_stZone_UseGiftCdk_Response;
        private World_FetchGiftCdk_Request _m_stWorld_FetchGiftCdk_Request;
        private World_FetchGiftCdk_Response _m_stWorld_FetchGiftCdk_Response;
        private World_UpdateGiftCdk_Request _m_stWorld_UpdateGiftCdk_Request;
        private World_UpdateGiftCdk_Response _m_stWorld_UpdateGiftCdk_Response;
        private Zone_Sweep_Request _m_stZone_Sweep_Request;
        private Zone_Sweep_Response _m_stZone_Sweep_Response;
        private Zone_ResetSweepCD_Request _m_stZone_ResetSweepCD_Request;
        private Zone_ResetSweepCD_Response _m_stZone_ResetSweepCD_Response;
        private Zone_UpdateFunGuideStep_Request _m_stZone_UpdateFunGuideStep_Request;
        private Zone_UpdateFunGuideStep_Response _m_stZone_UpdateFunGuideStep_Response;
        private Zone_ClearItemDailyBuy_Notify _m_stZone_ClearItemDailyBuy_Notify;
        private RegAuth_ServerList_Request _m_stRegAuth_ServerList_Request;
        private RegAuth_ServerList_Response _m_stRegAuth_ServerList_Response;
        private Zone_MysShopBuyItem_Request _m_stZone_MysShopBuyItem_Request;
        private Zone_MysShopBuyItem_Response _m_stZone_MysShopBuyItem_Response;
        private Zone_MysShopUpdate_Request _m_stZone_MysShopUpdate_Request;
        private Zone_MysShopUpdate_Response _m_stZone_MysShopUpdate_Response;
        private Zone_MysShopUpdate_Notify _m_stZone_MysShopUpdate_Notify;
        private Zone_MysShopUpdateFreeTimes_Notify _m_stZone_MysShopUpdateFreeTimes_Notify;
        private Zone_ExtractHero_Request _m_stZone_ExtractHero_Request;
        private Zone_ExtractHero_Response _m_stZone_ExtractHero_Response;
        private Zone_DelHero_Notify _m_stZone_DelHero_Notify;
        private Zone_AddHero_Notify _m_stZone_AddHero_Notify;
        private Zone_HeroDecompose_Request _m_stZone_HeroDecompose_Request;
        private Zone_HeroDecompose_Response _m_stZone_HeroDecompose_Response;
        private Zone_ReviveHero_Request _m_stZone_ReviveHero_Request;
        private Zone_ReviveHero_Response _m_stZone_ReviveHero_Response;
        private Zone_ResDecompose_Request _m_stZone_ResDecompose_Request;
        private Zone_ResDecompose_Response _m_stZone_ResDecompose_Response;
        private RegAuth_GMAccountLogin_Request _m_stRegAuth_GMAccountLogin_Request;
        private RegAuth_GMAccountLogin_Response _m_stRegAuth_GMAccountLogin_Response;
        private RegAuth_AuthFetchRole_GM_Request _m_stRegAuth_AuthFetchRole_GM_Request;
        private RegAuth_AddGM_Request _m_stRegAuth_AddGM_Request;
        private RegAuth_AddGM_Response _m_stRegAuth_AddGM_Response;
        private RegAuth_DelGM_Request _m_stRegAuth_DelGM_Request;
        private RegAuth_DelGM_Response _m_stRegAuth_DelGM_Response;
        private RegAuth_AlterGM_Request _m_stRegAuth_AlterGM_Request;
        private RegAuth_AlterGM_Response _m_stRegAuth_AlterGM_Response;
        private Zone_EquipReborn_Request _m_stZone_EquipReborn_Request;
        private Zone_EquipReborn_Response _m_stZone_EquipReborn_Response;
        private Zone_SetLittleBuddy_Request _m_stZone_SetLittleBuddy_Request;
        private Zone_SetLittleBuddy_Response _m_stZone_SetLittleBuddy_Response;
        private Zone_FreshFightList_Response _m_stZone_FreshFightList_Response;
        private Zone_FightBaseData_Response _m_stZone_FightBaseData_Response;
        private Zone_FightSomeOne_Request _m_stZone_FightSomeOne_Request;
        private Zone_FightSomeOne_Response _m_stZone_FightSomeOne_Response;
        /// <summary>
        /// Zone_GetFightEveryDayAward_Response and Rank_GetFightEveryDayAward_Response are separate
        /// types with separate slots. Only the prefix tells them apart.
        /// </summary>
        private Zone_GetFightEveryDayAward_Response _m_stZone_GetFightEveryDayAward_Response;
        private Zone_PVPStore_Buy_Request _m_stZone_PVPStore_Buy_Request;
        private Zone_PVPStore_Buy_Response _m_stZone_PVPStore_Buy_Response;
        private Zone_PVPRankList_Notify _m_stZone_PVPRankList_Notify;
        private Zone_PVPHistory_Response _m_stZone_PVPHistory_Response;
        private World_PVPList_Request _m_stWorld_PVPList_Request;
        private World_PVPList_Response _m_stWorld_PVPList_Response;
        private Zone_QueryBasicPlayerById_Request _m_stZone_QueryBasicPlayerById_Request;
        private Zone_QueryBasicPlayerById_Response _m_stZone_QueryBasicPlayerById_Response;
        private Zone_QueryPlayerById_Request _m_stZone_QueryPlayerById_Request;
        private Zone_QueryPlayerById_Response _m_stZone_QueryPlayerById_Response;
        private Zone_ApplyAddFriend_Request _m_stZone_ApplyAddFriend_Request;
        private Zone_ApplyAddFriend_Response _m_stZone_ApplyAddFriend_Response;
        private Zone_HandleApplyAddFriend_Request _m_stZone_HandleApplyAddFriend_Request;
        private Zone_HandleApplyAddFriend_Response _m_stZone_HandleApplyAddFriend_Response;
        private Zone_DelFriend_Request _m_stZone_DelFriend_Request;
        private Zone_DelFriend_Response _m_stZone_DelFriend_Response;
        private Zone_SendEnergy_Request _m_stZone_SendEnergy_Request;
        private Zone_SendEnergy_Response _m_stZone_SendEnergy_Response;
        private Zone_AskEnergy_Request _m_stZone_AskEnergy_Request;
        private Zone_AskEnergy_Response _m_stZone_AskEnergy_Response;
        private Zone_GetFriendEnergy_Request _m_stZone_GetFriendEnergy_Request;
        private Zone_GetFriendEnergy_Response _m_stZone_GetFriendEnergy_Response;
        private Zone_RecommendFriends_Request _m_stZone_RecommendFriends_Request;
        private Zone_RecommendFriends_Response _m_stZone_RecommendFriends_Response;
        private Zone_PVPFinFight_Request _m_stZone_PVPFinFight_Request;
        private Zone_PVPFinFight_Response _m_stZone_PVPFinFight_Response;
        private Zone_ApplyAddFriend_Notify _m_stZone_ApplyAddFriend_Notify;
        private Zone_HandleApplyAddFriend_Notify _m_stZone_HandleApplyAddFriend_Notify;
        private Zone_DelFriend_Notify _m_stZone_DelFriend_Notify;
        private Zone_SendEnergy_Notify _m_stZone_SendEnergy_Notify;
        private Zone_AskEnergy_Notify _m_stZone_AskEnergy_Notify;
        private World_FetchOffLineRole_Request _m_stWorld_FetchOffLineRole_Request;
        private World_FetchOffLineRole_Response _m_stWorld_FetchOffLineRole_Response;
        private World_FetchRecommendFriends_Request _m_stWorld_FetchRecommendFriends_Request;
        private World_FetchRecommendFriends_Response _m_stWorld_FetchRecommendFriends_Response;
        private World_UpdateOffLineData_Request _m_stWorld_UpdateOffLineData_Request;
        private World_UpdateOffLineData_Response _m_stWorld_UpdateOffLineData_Response;
        private Rank_GetFightEveryDayAward_Response _m_stRank_GetFightEveryDayAward_Response;
        private Rank_UpdataPVP_Notify _m_stRank_UpdataPVP_Notify;
        private Zone_FetchGM_Request _m_stZone_FetchGM_Request;
        private Zone_FetchGM_Response _m_stZone_FetchGM_Response;
        private Zone_TrinketStrength_Request _m_stZone_TrinketStrength_Request;
        private Zone_TrinketStrength_Response _m_stZone_TrinketStrength_Response;
        private Zone_TrinketRefine_Request _m_stZone_TrinketRefine_Request;
        private Zone_TrinketRefine_Response _m_stZone_TrinketRefine_Response;
        private Zone_TrinketReborn_Request _m_stZone_TrinketReborn_Request;
        private Zone_TrinketReborn_Response _m_stZone_TrinketReborn_Response;
        private Zone_TrinketDecompose_Request _m_stZone_TrinketDecompose_Request;
        private Zone_TrinketDecompose_Response _m_stZone_TrinketDecompose_Response;
        private Zone_RoleKicked_Notify _m_stZone_RoleKicked_Notify;
        private Zone_FightValue_Notify _m_stZone_FightValue_Notify;
        private Zone_HeadImgList_Request _m_stZone_HeadImgList_Request;
        private Zone_HeadImgList_Response _m_stZone_HeadImgList_Response;
        private Zone_AddHeadImg_Notify _m_stZone_AddHeadImg_Notify;
        private Zone_ChangeHeadImg_Request _m_stZone_ChangeHeadImg_Request;
        private Zone_ChangeHeadImg_Response _m_stZone_ChangeHeadImg_Response;
        private Zone_ChangeNickName_Request _m_stZone_ChangeNickName_Request;
        private Zone_ChangeNickName_Response _m_stZone_ChangeNickName_Response;
        private Zone_LogoutGameRoleByGM_Request _m_stZone_LogoutGameRoleByGM_Request;
        private Zone_LogoutGameRoleByGM_Response _m_stZone_LogoutGameRoleByGM_Response;
        private Zone_FreshWrestList_Request _m_stZone_FreshWrestList_Request;
        private Zone_FreshWrestList_Response _m_stZone_FreshWrestList_Response;
        private Zone_WrestHistory_Response _m_stZone_WrestHistory_Response;
        private Zone_WrestTreasure_Request _m_stZone_WrestTreasure_Request;
        private Zone_WrestTreasure_Response _m_stZone_WrestTreasure_Response;
        private Zone_WrestResult_Request _m_stZone_WrestResult_Request;
        private Zone_WrestResult_Response _m_stZone_WrestResult_Response;
        private World_WrestData_Request _m_stWorld_WrestData_Request;
        private World_WrestData_Response _m_stWorld_WrestData_Response;
        /// <summary>
        /// These slots use the Req and Resp suffixes rather than Request and Response, so a search
        /// on the long suffixes misses them.
        /// </summary>
        private World_Offline_FightData_Req _m_stWorld_Offline_FightData_Req;
        private World_Offline_FightData_Resp _m_stWorld_Offline_FightData_Resp;
        private Zone_UpdateTaskSchedule_Notify _m_stZone_UpdateTaskSchedule_Notify;
        private Zone_ResetDailyTask_Notify _m_stZone_ResetDailyTask_Notify;
        private Zone_OrderForm_Notify _m_stZone_OrderForm_Notify;
        private Zone_OffLineFormQuery_Request _m_stZone_OffLineFormQuery_Request;
        private Zone_OffLineFormQuery_Response _m_stZone_OffLineFormQuery_Response;
        private World_OffLineFormStateUpdate_Request _m_stWorld_OffLineFormStateUpdate_Request;
        private World_OffLineFormStateUpdate_Response _m_stWorld_OffLineFormStateUpdate_Response;
        private Zone_RechargeInfo_Notify _m_stZone_RechargeInfo_Notify;
        /// <summary>
        /// Another pair with the short Req and Resp suffixes.
        /// </summary>
        private World_UpdateChips_Req _m_stWorld_UpdateChips_Req;
        private World_UpdateChips_Resp _m_stWorld_UpdateChips_Resp;
        private Zone_FetchOrderID_Request _m_stZone_FetchOrderID_Request;
        private Zone_FetchOrderID_Response _m_stZone_FetchOrderID_Response;
        private World_AddOrder_Request _m_stWorld_AddOrder_Request;
        private World_AddOrder_Response _m_stWorld_AddOrder_Response;
        /// <summary>
        /// Zone_LoginServer_Response_Part2 is a type of its own with its own slot, distinct from
        /// Zone_LoginServer_Response.
        /// </summary>
        private Zone_LoginServer_Response_Part2 _m_stZone_LoginServer_Response_Part2;
        private Zone_NewHandBook_Notify _m_stZone_NewHandBook_Notify;
        private Zone_FetchItem_Response _m_stZone_FetchItem_Response;
        private Zone_FetchMailList_Request _m_stZone_FetchMailList_Request;
        private Zone_FetchMailList_Response _m_stZone_FetchMailList_Response;
        private Zone_NewMail_Notify _m_stZone_NewMail_Notify;
        private Zone_ReadMail_Request _m_stZone_ReadMail_Request;
        private Zone_ReadMail_Response _m_stZone_ReadMail_Response;
        private Zone_RecvAttachments_Request _m_stZone_RecvAttachments_Request;
        private Zone_RecvAttachments_Response _m_stZone_RecvAttachments_Response;
        private Zone_DeleteMail_Request _m_stZone_DeleteMail_Request;
        private Zone_DeleteMail_Response _m_stZone_DeleteMail_Response;
        private Mail_CreateNewMail_Request _m_stMail_CreateNewMail_Request;
        private Mail_CreateNewMail_Response _m_stMail_CreateNewMail_Response;
        private Mail_ApplyAttachment_Request _m_stMail_ApplyAttachment_Request;
        private Mail_ApplyAttachment_Response _m_stMail_ApplyAttachment_Response;
        private MailDB_CreateNewMail_Request _m_stMailDB_CreateNewMail_Request;
        /// <summary>
        /// The field name ends in a lowercase "response"; the type is
        /// MailDB_CreateNewMail_Response.
        /// </summary>
        private MailDB_CreateNewMail_Response _m_stMailDB_CreateNewMail_response;
        private MailDB_FetchMailList_Request _m_stMailDB_FetchMailList_Request;
        private MailDB_FetchMailList_Response _m_stMailDB_FetchMailList_Response;
        private MailDB_FetchOneMail_Request _m_stMailDB_FetchOneMail_Request;
        private MailDB_FetchOneMail_Response _m_stMailDB_FetchOneMail_Response;
        /// <summary>
        /// The field names say CheckNewMail while the types are MailDB_CheckNewMailList_Request and
        /// MailDB_CheckNewMailList_Response.
        /// </summary>
        private MailDB_CheckNewMailList_Request _m_stMailDB_CheckNewMail_Request;
        private MailDB_CheckNewMailList_Response _m_stMailDB_CheckNewMail_Response;
        private MailDB_UpdateMail_Request _m_stMailDB_UpdateMail_Request;
        private MailDB_UpdateMail_Response _m_stMailDB_UpdateMail_Response;
        private Zone_ExtraAward_Notify _m_stZone_ExtraAward_Notify;
        private Zone_DeleteMail_Notify _m_stZone_DeleteMail_Notify;
        private Zone_SelfRank_Request _m_stZone_SelfRank_Request;
        private Zone_SelfRank_Response _m_stZone_SelfRank_Response;
        private Zone_RankList_Request _m_stZone_RankList_Request;
        private Zone_RankList_Response _m_stZone_RankList_Response;
        private RankDB_UpdateRank_Request _m_stRankDB_UpdateRank_Request;
        private RankDB_UpdateRank_Response _m_stRankDB_UpdateRank_Response;
        private RankDB_FetchSelfRank_Request _m_stRankDB_FetchSelfRank_Request;
        private RankDB_FetchSelfRank_Response _m_stRankDB_FetchSelfRank_Response;
        private RankDB_FetchRankList_Request _m_stRankDB_FetchRankList_Request;
        private RankDB_FetchRankList_Response _m_stRankDB_FetchRankList_Response;
        private Zone_TestMail_Request _m_stZone_TestMail_Request;
        private Zone_TestMail_Response _m_stZone_TestMail_Response;
        private Zone_ActiveTalent_Request _m_stZone_ActiveTalent_Request;
        private Zone_ActiveTalent_Response _m_stZone_ActiveTalent_Response;
        private MailDB_FetchMailNum_Request _m_stMailDB_FetchMailNum_Request;
        private MailDB_FetchMailNum_Response _m_stMailDB_FetchMailNum_Response;
        private Zone_FetchTailorInfo_Request _m_stZone_FetchTailorInfo_Request;
        private Zone_FetchTailorInfo_Response _m_stZone_FetchTailorInfo_Response;
        private Zone_GetTailorMatrial_Request _m_stZone_GetTailorMatrial_Request;
        private Zone_GetTailorMatrial_Response _m_stZone_GetTailorMatrial_Response;
        private Zone_RefreshTailorMatrial_Request _m_stZone_RefreshTailorMatrial_Request;
        private Zone_RefreshTailorMatrial_Response _m_stZone_RefreshTailorMatrial_Response;
        private Zone_TailorBluePrint_Notify _m_stZone_TailorBluePrint_Notify;
        private Zone_TailorMatrial_Notify _m_stZone_TailorMatrial_Notify;
        private Zone_RefreshTailorReward_Request _m_stZone_RefreshTailorReward_Request;
        private Zone_RefreshTailorReward_Response _m_stZone_RefreshTailorReward_Response;
        private Zone_GetTailorReward_Request _m_stZone_GetTailorReward_Request;
        private Zone_GetTailorReward_Response _m_stZone_GetTailorReward_Response;
        private Zone_FightWorldBoss_Request _m_stZone_FightWorldBoss_Request;
        /// <summary>
        /// Upload is a suffix of its own, next to Request, Response and Notify.
        /// Zone_CrossHurt_Upload further down uses it too.
        /// </summary>
        private Zone_WorldBossHurt_Upload _m_stZone_WorldBossHurt_Upload;
        private Zone_EnterWorldBoss_Response _m_stZone_EnterWorldBoss_Response;
        private Zone_FightWorldBoss_Response _m_stZone_FightWorldBoss_Response;
        private Zone_FinWorldBoss_Response _m_stZone_FinWorldBoss_Response;
        private Zone_KillWorldBoss_Notify _m_stZone_KillWorldBoss_Notify;
        private Zone_WorldBossRank_Notify _m_stZone_WorldBossRank_Notify;
        private Zone_WorldBossBlood_Response _m_stZone_WorldBossBlood_Response;
        private Zone_WorldBossClearCD_Response _m_stZone_WorldBossClearCD_Response;
        private Zone_EnterConqTower_Response _m_stZone_EnterConqTower_Response;
        private Zone_ConqTowerReset_Request _m_stZone_ConqTowerReset_Request;
        private Zone_ConqTowerReset_Response _m_stZone_ConqTowerReset_Response;
        /// <summary>
        /// Both the type and the field end in a lowercase "response", unlike the other Zone slots.
        /// </summary>
        private Zone_SweepConqTower_response _m_stZone_SweepConqTower_response;
        private Zone_CancelSweep_Response _m_stZone_CancelSweep_Response;
        private Zone_FinSweepTower_Notify _m_stZone_FinSweepTower_Notify;
        private Zone_FetchFriendInfo_Request _m_stZone_FetchFriendInfo_Request;
        private Zone_FetchFriendInfo_Response _m_stZone_FetchFriendInfo_Response;
        private World_UpdateFriendInfo_Request _m_stWorld_UpdateFriendInfo_Request;
        private World_UpdateFriendInfo_Response _m_stWorld_UpdateFriendInfo_Response;
        private World_FetchFriendInfo_Request _m_stWorld_FetchFriendInfo_Request;
        private World_FetchFriendInfo_Response _m_stWorld_FetchFriendInfo_Response;
        private MailDB_GMQueryMail_Request _m_stMailDB_GMQueryMail_Request;
        private MailDB_GMQueryMail_Response _m_stMailDB_GMQueryMail_Response;
        private MailDB_InsertNewMailGM_Request _m_stMailDB_InsertNewMailGM_Request;
        private MailDB_InsertNewMailGM_Response _m_stMailDB_InsertNewMailGM_Response;
        private Zone_BuyGrowPlan_Request _m_stZone_BuyGrowPlan_Request;
        private Zone_BuyGrowPlan_Response _m_stZone_BuyGrowPlan_Response;
        private Zone_GetGrowPlanPart_Request _m_stZone_GetGrowPlanPart_Request;
        private Zone_GetGrowPlanPart_Response _m_stZone_GetGrowPlanPart_Response;
        private Zone_LogEvent_Request _m_stZone_LogEvent_Request;
        private Zone_ActivityRecharge_Notify _m_stZone_ActivityRecharge_Notify;
        private Zone_ActivityGetReward_Request _m_stZone_ActivityGetReward_Request;
        private Zone_ActivityGetReward_Response _m_stZone_ActivityGetReward_Response;
        private Zone_TalkMsg_Request _m_stZone_TalkMsg_Request;
        private Zone_TalkMsg_Response _m_stZone_TalkMsg_Response;
        private Zone_PlyEvtBulletin_Notify _m_stZone_PlyEvtBulletin_Notify;
        private Zone_Bulletin_Notify _m_stZone_Bulletin_Notify;
        private Zone_FriendEvtDel_Notify _m_stZone_FriendEvtDel_Notify;
        private World_UpdateWorldBoss_Request _m_stWorld_UpdateWorldBoss_Request;
        private World_FetchWorldBoss_Request _m_stWorld_FetchWorldBoss_Request;
        private World_FetchWorldBoss_Response _m_stWorld_FetchWorldBoss_Response;
        private World_ClearWorldBoss_Request _m_stWorld_ClearWorldBoss_Request;
        private Zone_GetTowerAward_Response _m_stZone_GetTowerAward_Response;
        private World_UpdateWorldChat_Request _m_stWorld_UpdateWorldChat_Request;
        private World_FetchWorldChat_Request _m_stWorld_FetchWorldChat_Request;
        private World_FetchWorldChat_Response _m_stWorld_FetchWorldChat_Response;
        private Zone_StarUpHero_Request _m_stZone_StarUpHero_Request;
        private Zone_StarUpHero_Response _m_stZone_StarUpHero_Response;
        private Zone_ExtractBestHero_Request _m_stZone_ExtractBestHero_Request;
        private Zone_ExtractBestHero_Response _m_stZone_ExtractBestHero_Response;
        private Zone_BestHeroRankList_Request _m_stZone_BestHeroRankList_Request;
        private Zone_BestHeroRankList_Response _m_stZone_BestHeroRankList_Response;
        private World_UpdateActData_Request _m_stWorld_UpdateActData_Request;
        private World_UpdateActData_Response _m_stWorld_UpdateActData_Response;
        private World_CreateActData_Request _m_stWorld_CreateActData_Request;
        private World_CreateActData_Response _m_stWorld_CreateActData_Response;
        private Zone_ActivityList_Request _m_stZone_ActivityList_Request;
        private Zone_ActivityList_Response _m_stZone_ActivityList_Response;
        private Zone_Activity_Notify _m_stZone_Activity_Notify;
        private Zone_SoundChat_Request _m_stZone_SoundChat_Request;
        private Zone_SoundChat_Response _m_stZone_SoundChat_Response;
        private Zone_UserInfo_Request _m_stZone_UserInfo_Request;
        private Zone_GMFetchRole_Request _m_stZone_GMFetchRole_Request;
        private Zone_CommondGM_Request _m_stZone_CommondGM_Request;
        private Zone_CommondGM_Response _m_stZone_CommondGM_Response;
        private World_GMFetchRoleInfo_Request _m_stWorld_GMFetchRoleInfo_Request;
        private World_GMFetchRoleInfo_Response _m_stWorld_GMFetchRoleInfo_Response;
        private Zone_GMFetchRole_Response _m_stZone_GMFetchRole_Response;
        private RegAuth_GMServer_Notify _m_stRegAuth_GMServer_Notify;
        private RegAuth_AddWhite_Request _m_stRegAuth_AddWhite_Request;
        private Zone_ChargeToClient_Notify _m_stZone_ChargeToClient_Notify;
        private Zone_FreshMasterFightList_Response _m_stZone_FreshMasterFightList_Response;
        private Zone_MasterTenList_Response _m_stZone_MasterTenList_Response;
        private Zone_MasterRevengeList_Response _m_stZone_MasterRevengeList_Response;
        private Zone_MasterStore_Buy_Request _m_stZone_MasterStore_Buy_Request;
        private Zone_MasterStore_Buy_Response _m_stZone_MasterStore_Buy_Response;
        private Zone_MasterFightSomeOne_Request _m_stZone_MasterFightSomeOne_Request;
        private Zone_MasterFightSomeOne_Response _m_stZone_MasterFightSomeOne_Response;
        private Zone_MasterFinFight_Request _m_stZone_MasterFinFight_Request;
        private Zone_MasterFinFight_Response _m_stZone_MasterFinFight_Response;
        private World_GMFetchPve_Request _m_stWorld_GMFetchPve_Request;
        private World_GMFetchPve_Response _m_stWorld_GMFetchPve_Response;
        private Zone_GMFetchPve_Response _m_stZone_GMFetchPve_Response;
        private Zone_BuySweepTimes_Request _m_stZone_BuySweepTimes_Request;
        private Zone_BuySweepTimes_Response _m_stZone_BuySweepTimes_Response;
        private World_FetchMasterFight_Request _m_stWorld_FetchMasterFight_Request;
        private World_FetchMasterFight_Response _m_stWorld_FetchMasterFight_Response;
        private World_UpdateMasterFight_Request _m_stWorld_UpdateMasterFight_Request;
        private Zone_BuyCrossTimes_Request _m_stZone_BuyCrossTimes_Request;
        private Zone_BuyCrossTimes_Response _m_stZone_BuyCrossTimes_Response;
        private World_FetchWrestCompose_Request _m_stWorld_FetchWrestCompose_Request;
        private World_FetchWrestCompose_Response _m_stWorld_FetchWrestCompose_Response;
        private World_UpdateWrestCompose_Request _m_stWorld_UpdateWrestCompose_Request;
        /// <summary>
        /// The GM role base response slot sits here, while its request slot
        /// World_GMUpdateRoleBase_Request is declared several lines below, after the role status
        /// pair.
        /// </summary>
        private World_GMUpdateRoleBase_Response _m_stWorld_GMUpdateRoleBase_Response;
        private World_GMUpdateRoleItem_Request _m_stWorld_GMUpdateRoleItem_Request;
        private World_GMUpdateRoleItem_Response _m_stWorld_GMUpdateRoleItem_Response;
        private World_UpdateRoleStatuOpen_Request _m_stWorld_UpdateRoleStatuOpen_Request;
        private World_UpdateHeroInfo_Request _m_stWorld_UpdateHeroInfo_Request;
        private Zone_GMSendBulletinBoard_Notify _m_stZone_GMSendBulletinBoard_Notify;
        private World_UpdateHeroInfo_Response _m_stWorld_UpdateHeroInfo_Response;
        private World_GMUpdatePinstance_Request _m_stWorld_GMUpdatePinstance_Request;
        private World_GMUpdatePinstance_Response _m_stWorld_GMUpdatePinstance_Response;
        private World_GMUpdateRoleStatu_Request _m_stWorld_GMUpdateRoleStatu_Request;
        private World_GMUpdateRoleStatu_Response _m_stWorld_GMUpdateRoleStatu_Response;
        /// <summary>
        /// Request for the World_GMUpdateRoleBase_Response slot declared above.
        /// </summary>
        private World_GMUpdateRoleBase_Request _m_stWorld_GMUpdateRoleBase_Request;
        private Zone_GMLoginBoard_Notify _m_stZone_GMLoginBoard_Notify;
        private Zone_LoginBoard_Response _m_stZone_LoginBoard_Response;
        private Zone_UpdateLoginBoardToDB_Notify _m_stZone_UpdateLoginBoardToDB_Notify;
        private Zone_UpdateLoginBoardfromDB_Notify _m_stZone_UpdateLoginBoardfromDB_Notify;
        private Zone_LoginBoard_Notify _m_stZone_LoginBoard_Notify;
        private Zone_FightHistory_Notify _m_stZone_FightHistory_Notify;
        private Zone_GuildList_Request _m_stZone_GuildList_Request;
        private Zone_GuildList_Response _m_stZone_GuildList_Response;
        private Zone_FetchGuildInfo_Request _m_stZone_FetchGuildInfo_Request;
        private Zone_FetchGuildInfo_Response _m_stZone_FetchGuildInfo_Response;
        private Zone_SearchGuild_Request _m_stZone_SearchGuild_Request;
        private Zone_SearchGuild_Response _m_stZone_SearchGuild_Response;
        private Zone_CreateGuild_Request _m_stZone_CreateGuild_Request;
        private Zone_CreateGuild_Response _m_stZone_CreateGuild_Response;
        private Zone_EditDeclaration_Request _m_stZone_EditDeclaration_Request;
        private Zone_EditDeclaration_Response _m_stZone_EditDeclaration_Response;
        private Zone_EditNotice_Request _m_stZone_EditNotice_Request;
        private Zone_EditNotice_Response _m_stZone_EditNotice_Response;
        private Zone_ApplyGuild_Request _m_stZone_ApplyGuild_Request;
        private Zone_ApplyGuild_Response _m_stZone_ApplyGuild_Response;
        private Zone_DealGuildApply_Request _m_stZone_DealGuildApply_Request;
        private Zone_DealGuildApply_Response _m_stZone_DealGuildApply_Response;
        private Zone_EditPosition_Request _m_stZone_EditPosition_Request;
        private Zone_EditPosition_Response _m_stZone_EditPosition_Response;
        private Zone_KickoutGuild_Request _m_stZone_KickoutGuild_Request;
        private Zone_KickoutGuild_Response _m_stZone_KickoutGuild_Response;
        private Zone_QuitGuild_Request _m_stZone_QuitGuild_Request;
        private Zone_QuitGuild_Response _m_stZone_QuitGuild_Response;
        private Zone_TransferPresident_Request _m_stZone_TransferPresident_Request;
        private Zone_TransferPresident_Response _m_stZone_TransferPresident_Response;
        private Zone_GuildWorship_Request _m_stZone_GuildWorship_Request;
        private Zone_GuildWorship_Response _m_stZone_GuildWorship_Response;
        private Zone_GatherWorshipCoin_Request _m_stZone_GatherWorshipCoin_Request;
        private Zone_GatherWorshipCoin_Response _m_stZone_GatherWorshipCoin_Response;
        private Zone_NewGuildEvent_Notify _m_stZone_NewGuildEvent_Notify;
        private Zone_NewGuildApply_Notify _m_stZone_NewGuildApply_Notify;
        private Zone_GuildApproval_Notify _m_stZone_GuildApproval_Notify;
        private Zone_CancelGuildApply_Request _m_stZone_CancelGuildApply_Request;
        private Zone_CancelGuildApply_Response _m_stZone_CancelGuildApply_Response;
        private Zone_CancelGuildApply_Notify _m_stZone_CancelGuildApply_Notify;
        private Zone_GuildApplyList_Request _m_stZone_GuildApplyList_Request;
        private Zone_GuildApplyList_Response _m_stZone_GuildApplyList_Response;
        private Zone_GuildMemberList_Request _m_stZone_GuildMemberList_Request;
        private Zone_GuildMemberList_Response _m_stZone_GuildMemberList_Response;
        private Zone_Guild_ApplyPlyList_Request _m_stZone_Guild_ApplyPlyList_Request;
        private Zone_Guild_ApplyPlyList_Response _m_stZone_Guild_ApplyPlyList_Response;
        private Zone_WorshipInfo_Request _m_stZone_WorshipInfo_Request;
        private Zone_WorshipInfo_Response _m_stZone_WorshipInfo_Response;
        private Zone_Guild_Dismiss_Request _m_stZone_Guild_Dismiss_Request;
        private Zone_Guild_Dismiss_Response _m_stZone_Guild_Dismiss_Response;
        private Zone_Guild_ChangeFlag_Request _m_stZone_Guild_ChangeFlag_Request;
        private Zone_Guild_ChangeFlag_Response _m_stZone_Guild_ChangeFlag_Response;
        private Zone_Guild_DealAllApply_Request _m_stZone_Guild_DealAllApply_Request;
        private Zone_Guild_DealAllApply_Response _m_stZone_Guild_DealAllApply_Response;
        private Zone_RedPoint_Notify _m_stZone_RedPoint_Notify;
        private World_FetchGuildList_Request _m_stWorld_FetchGuildList_Request;
        private World_FetchGuildList_Response _m_stWorld_FetchGuildList_Response;
        private World_SearchGuild_Request _m_stWorld_SearchGuild_Request;
        private World_SearchGuild_Response _m_stWorld_SearchGuild_Response;
        private World_CreateGuild_Request _m_stWorld_CreateGuild_Request;
        private World_CreateGuild_Response _m_stWorld_CreateGuild_Response;
        private World_FetchGuild_Request _m_stWorld_FetchGuild_Request;
        private World_FetchGuild_Response _m_stWorld_FetchGuild_Response;
        private World_UpdateGuild_Request _m_stWorld_UpdateGuild_Request;
        private World_UpdateGuild_Response _m_stWorld_UpdateGuild_Response;
        private World_UpdateSelfGuild_Request _m_stWorld_UpdateSelfGuild_Request;
        private World_UpdateSelfGuild_Response _m_stWorld_UpdateSelfGuild_Response;
        private World_DeleteGuild_Request _m_stWorld_DeleteGuild_Request;
        private World_DeleteGuild_Response _m_stWorld_DeleteGuild_Response;
        private Zone_GMForbidenToRole_Request _m_stZone_GMForbidenToRole_Request;
        private Zone_CloseXinge_Request _m_stZone_CloseXinge_Request;
        private World_UpdateTokenToDB_Request _m_stWorld_UpdateTokenToDB_Request;
        private Zone_BuyFuncUseTime_Request _m_stZone_BuyFuncUseTime_Request;
        private Zone_BuyFuncUseTime_Response _m_stZone_BuyFuncUseTime_Response;
        private Zone_GetDailyTaskReward_Request _m_stZone_GetDailyTaskReward_Request;
        private Zone_GetDailyTaskReward_Response _m_stZone_GetDailyTaskReward_Response;
        /// <summary>
        /// Response for the Zone_CloseXinge_Request slot declared a few lines above, after the
        /// daily task reward pair.
        /// </summary>
        private Zone_CloseXinge_Response _m_stZone_CloseXinge_Response;
        private Zone_PVPStore_Fresh_Response _m_stZone_PVPStore_Fresh_Response;
        private Zone_PVPStoreInfo_Notify _m_stZone_PVPStoreInfo_Notify;
        private Zone_WrestBuyCount_Request _m_stZone_WrestBuyCount_Request;
        private Zone_WrestBuyCount_Response _m_stZone_WrestBuyCount_Response;
        private Zone_WrestRecoverTime_Notify _m_stZone_WrestRecoverTime_Notify;
        private Zone_BuyBlackMarket_Request _m_stZone_BuyBlackMarket_Request;
        private Zone_BuyBlackMarket_Response _m_stZone_BuyBlackMarket_Response;
        private Zone_UpdateBlackMarket_Request _m_stZone_UpdateBlackMarket_Request;
        private Zone_UpdateBlackMarket_Response _m_stZone_UpdateBlackMarket_Response;
        private Zone_UpdateBlackMarket_Notify _m_stZone_UpdateBlackMarket_Notify;
        private Zone_GMCreateMail_Request _m_stZone_GMCreateMail_Request;
        private World_FetchOrder_Request _m_stWorld_FetchOrder_Request;
        private World_FetchOrder_Response _m_stWorld_FetchOrder_Response;
        private World_UpdateCharge_Notify _m_stWorld_UpdateCharge_Notify;
        private Zone_ReloginServer_Request _m_stZone_ReloginServer_Request;
        private Zone_ReloginServer_Response _m_stZone_ReloginServer_Response;
        /// <summary>
        /// Request for the Zone_FreshMasterFightList_Response slot, which is declared much further
        /// up with the master fight messages.
        /// </summary>
        private Zone_FreshMasterFightList_Request _m_stZone_FreshMasterFightList_Request;
        private Zone_ClearPVPCD_Request _m_stZone_ClearPVPCD_Request;
        private Zone_ClearPVPCD_Response _m_stZone_ClearPVPCD_Response;
        /// <summary>
        /// The mail table response slot comes before its request; Zone_FetchMailTable_Request is
        /// declared a few lines below.
        /// </summary>
        private Zone_FetchMailTable_Response _m_stZone_FetchMailTable_Response;
        private Zone_FetchOneMail_Request _m_stZone_FetchOneMail_Request;
        private Zone_FetchOneMail_Response _m_stZone_FetchOneMail_Response;
        private Zone_UpdateMailStatu_Request _m_stZone_UpdateMailStatu_Request;
        private World_FetchLevelUin_Request _m_stWorld_FetchLevelUin_Request;
        private World_FetchLevelUin_Response _m_stWorld_FetchLevelUin_Response;
        private World_UpdateLevelStatu_Notify _m_stWorld_UpdateLevelStatu_Notify;
        private Zone_AddNewMail_Request _m_stZone_AddNewMail_Request;
        private Zone_FetchMailTable_Request _m_stZone_FetchMailTable_Request;
        private Zone_RevokeMail_Request _m_stZone_RevokeMail_Request;
        private Mail_RevokeMail_Request _m_stMail_RevokeMail_Request;
        private Zone_ImdtCompose_Request _m_stZone_ImdtCompose_Request;
        private Zone_ImdtCompose_Response _m_stZone_ImdtCompose_Response;
        private Zone_FinCompose_Notify _m_stZone_FinCompose_Notify;
        private Zone_PveCrossReset_Notify _m_stZone_PveCrossReset_Notify;
        private Zone_ClearFunBuyRecord_Notify _m_stZone_ClearFunBuyRecord_Notify;
        private Zone_AllRoleMail_Request _m_stZone_AllRoleMail_Request;
        private Zone_AchievementUpdate_Notify _m_stZone_AchievementUpdate_Notify;
        private Zone_GetAchievementReward_Request _m_stZone_GetAchievementReward_Request;
        private Zone_GetAchievementReward_Response _m_stZone_GetAchievementReward_Response;
        private Zone_ActiveAchievement_Notify _m_stZone_ActiveAchievement_Notify;
        private Zone_RevokeMail_Notify _m_stZone_RevokeMail_Notify;
        private Zone_ResetAnabasis_Response _m_stZone_ResetAnabasis_Response;
        private Zone_StartAnabasis_Request _m_stZone_StartAnabasis_Request;
        private Zone_StartAnabasis_Response _m_stZone_StartAnabasis_Response;
        private Zone_FinAnabasis_Request _m_stZone_FinAnabasis_Request;
        private Zone_FinAnabasis_Response _m_stZone_FinAnabasis_Response;
        private Zone_GetAnabasisAward_Response _m_stZone_GetAnabasisAward_Response;
        private Zone_AnabasisStore_Buy_Request _m_stZone_AnabasisStore_Buy_Request;
        private Zone_AnabasisStore_Buy_Response _m_stZone_AnabasisStore_Buy_Response;
        private Zone_AnabasisStore_Fresh_Response _m_stZone_AnabasisStore_Fresh_Response;
        private RegAuth_GMNotice_Request _m_stRegAuth_GMNotice_Request;
        private RegAuth_Notice_Notify _m_stRegAuth_Notice_Notify;
        /// <summary>
        /// This field name lacks the "st" that the other slot names carry after "_m_". A search on
        /// "_m_st" misses it.
        /// </summary>
        private RegAuth_LoadNotice_Request _m_RegAuth_LoadNotice_Request;
        private RegAuth_LoadNotice_Response _m_stRegAuth_LoadNotice_Response;
        private Zone_ActivityInfo_Notify _m_stZone_ActivityInfo_Notify;
        private Zone_NewEquipRefine_Request _m_stZone_NewEquipRefine_Request;
        private Zone_NewEquipRefine_Response _m_stZone_NewEquipRefine_Response;
        private Zone_GM_ActivityList_Request _m_stZone_GM_ActivityList_Request;
        private Zone_GM_ActivityList_Response _m_stZone_GM_ActivityList_Response;
        private Zone_GM_ChangeActivity_Notify _m_stZone_GM_ChangeActivity_Notify;
        private Zone_GM_AddActivity_Notify _m_stZone_GM_AddActivity_Notify;
        private Zone_RedPointAll_Notify _m_stZone_RedPointAll_Notify;
        private Zone_GuildFightValueRank_Request _m_stZone_GuildFightValueRank_Request;
        private Zone_GuildFightValueRank_Response _m_stZone_GuildFightValueRank_Response;
        private Zone_ActScoreRank_Request _m_stZone_ActScoreRank_Request;
        private Zone_ActScoreRank_Response _m_stZone_ActScoreRank_Response;
        private Zone_ActExtractReward_Request _m_stZone_ActExtractReward_Request;
        private Zone_ActExtractReward_Response _m_stZone_ActExtractReward_Response;
        private Zone_GetActRankReward_Request _m_stZone_GetActRankReward_Request;
        private Zone_GetActRankReward_Response _m_stZone_GetActRankReward_Response;
        private Zone_ActExchange_Request _m_stZone_ActExchange_Request;
        private Zone_ActExchange_Response _m_stZone_ActExchange_Response;
        private Zone_FirstTag_Notify _m_stZone_FirstTag_Notify;
        private Zone_ActExchangeInfo_Notify _m_stZone_ActExchangeInfo_Notify;
        private Zone_ArchaeologyInfo_Notify _m_stZone_ArchaeologyInfo_Notify;
        private Zone_ArchExtract_Request _m_stZone_ArchExtract_Request;
        private Zone_ArchExtract_Response _m_stZone_ArchExtract_Response;
        private Zone_SetAttackForm_Request _m_stZone_SetAttackForm_Request;
        private Zone_SetAttackForm_Response _m_stZone_SetAttackForm_Response;
        private Zone_LineUpInfo_Notify _m_stZone_LineUpInfo_Notify;
        private Zone_CancelLineUp_Request _m_stZone_CancelLineUp_Request;
        private Zone_CancelLineUp_Response _m_stZone_CancelLineUp_Response;
        private Zone_QueryUin_Request _m_stZone_QueryUin_Request;
        private Zone_QueryUin_Response _m_stZone_QueryUin_Response;
        private Zone_Update_LastDay_Notify _m_stZone_Update_LastDay_Notify;
        private Zone_DailyFreeFMTimes_Notify _m_stZone_DailyFreeFMTimes_Notify;
        private Zone_WeekAwardState_Notify _m_stZone_WeekAwardState_Notify;
        private Zone_HeroBreach_Request _m_stZone_HeroBreach_Request;
        private Zone_HeroBreach_Response _m_stZone_HeroBreach_Response;
        private Zone_StartFightFriend_Request _m_stZone_StartFightFriend_Request;
        private Zone_StartFightFriend_Response _m_stZone_StartFightFriend_Response;
        private Zone_AnabasisSweep_Request _m_stZone_AnabasisSweep_Request;
        private Zone_AnabasisSweep_Response _m_stZone_AnabasisSweep_Response;
        private Zone_FinishFightFriend_Request _m_stZone_FinishFightFriend_Request;
        private Zone_FinishFightFriend_Response _m_stZone_FinishFightFriend_Response;
        /// <summary>
        /// The global mail response slot comes before its request; Zone_FetchGlobalMail_Request is
        /// declared a few lines below.
        /// </summary>
        private Zone_FetchGlobalMail_Response _m_stZone_FetchGlobalMail_Response;
        private Zone_RevokeGlobalMail_Notify _m_stZone_RevokeGlobalMail_Notify;
        private Zone_AddNewGlobalMail_Request _m_stZone_AddNewGlobalMail_Request;
        private Zone_FetchGlobalMail_Request _m_stZone_FetchGlobalMail_Request;
        private Zone_FriendCombatTimes_Notify _m_stZone_FriendCombatTimes_Notify;
        private Zone_NewCombatRecord_Notify _m_stZone_NewCombatRecord_Notify;
        private Zone_FightVerify_Notify _m_stZone_FightVerify_Notify;
        private Zone_FriendList_Response _m_stZone_FriendList_Response;
        private Zone_FriendEvtList_Response _m_stZone_FriendEvtList_Response;
        private Zone_FriendCombatRecord_Response _m_stZone_FriendCombatRecord_Response;
        private Zone_SummaryList_Response _m_stZone_SummaryList_Response;
        private World_FetchFriendCombat_Request _m_stWorld_FetchFriendCombat_Request;
        private World_FetchFriendCombat_Response _m_stWorld_FetchFriendCombat_Response;
        private World_CreateFriendCombat_Request _m_stWorld_CreateFriendCombat_Request;
        private World_CreateFriendCombat_Response _m_stWorld_CreateFriendCombat_Response;
        private World_FetchFriendList_Request _m_stWorld_FetchFriendList_Request;
        private World_FetchFriendList_Response _m_stWorld_FetchFriendList_Response;
        private World_CreateFriend_Request _m_stWorld_CreateFriend_Request;
        private World_CreateFriend_Response _m_stWorld_CreateFriend_Response;
        private World_DeleteFriend_Request _m_stWorld_DeleteFriend_Request;
        private World_DeleteFriend_Response _m_stWorld_DeleteFriend_Response;
        private World_CreateFriendEvt_Request _m_stWorld_CreateFriendEvt_Request;
        private World_CreateFriendEvt_Response _m_stWorld_CreateFriendEvt_Response;
        private World_DeleteFriendEvt_Request _m_stWorld_DeleteFriendEvt_Request;
        private World_DeleteFriendEvt_Response _m_stWorld_DeleteFriendEvt_Response;
        private Zone_MineTreasure_Request _m_stZone_MineTreasure_Request;
        private Zone_MineTreasure_Response _m_stZone_MineTreasure_Response;
        private Zone_AckInviteTreasure_Request _m_stZone_AckInviteTreasure_Request;
        private Zone_AckInviteTreasure_Response _m_stZone_AckInviteTreasure_Response;
        private Zone_ChangeMineForm_Request _m_stZone_ChangeMineForm_Request;
        private Zone_ChangeMineForm_Response _m_stZone_ChangeMineForm_Response;
        private Zone_GetMineTreasureAward_Request _m_stZone_GetMineTreasureAward_Request;
        private Zone_GetMineTreasureAward_Response _m_stZone_GetMineTreasureAward_Response;
        private Zone_TreasureData_Notify _m_stZone_TreasureData_Notify;
        private Zone_SearchTreasure_Request _m_stZone_SearchTreasure_Request;
        private Zone_SearchTreasure_Response _m_stZone_SearchTreasure_Response;
        private Zone_CheckTreasureForm_Request _m_stZone_CheckTreasureForm_Request;
        private Zone_CheckTreasureForm_Response _m_stZone_CheckTreasureForm_Response;
        private Zone_StartRobTreasure_Request _m_stZone_StartRobTreasure_Request;
        private Zone_StartRobTreasure_Response _m_stZone_StartRobTreasure_Response;
        private Zone_FinRobTreasure_Request _m_stZone_FinRobTreasure_Request;
        private Zone_FinRobTreasure_Response _m_stZone_FinRobTreasure_Response;
        private Zone_RobTreasure_Notify _m_stZone_RobTreasure_Notify;
        /// <summary>
        /// Zone_BeRobTreasure_Notify, Z2C_BeRobTreasure_Notify and C2Z_TreasureBeRob_Notify are
        /// three distinct types, each with its own slot.
        /// </summary>
        private Zone_BeRobTreasure_Notify _m_stZone_BeRobTreasure_Notify;
        private Zone_Tailor_LevelUp_Request _m_stZone_Tailor_LevelUp_Request;
        private Zone_Tailor_LevelUp_Response _m_stZone_Tailor_LevelUp_Response;
        private Zone_InviteTreasure_Request _m_stZone_InviteTreasure_Request;
        private Zone_InviteTreasure_Response _m_stZone_InviteTreasure_Response;
        private Zone_GuildCross_Request _m_stZone_GuildCross_Request;
        private Zone_GuildCross_Response _m_stZone_GuildCross_Response;
        private Zone_GuildCross_Notify _m_stZone_GuildCross_Notify;
        private Zone_OpenGuildCross_Request _m_stZone_OpenGuildCross_Request;
        private Zone_OpenGuildCross_Response _m_stZone_OpenGuildCross_Response;
        private Zone_GuildRes_Notify _m_stZone_GuildRes_Notify;
        private Zone_CrossHurt_Upload _m_stZone_CrossHurt_Upload;
        private Zone_GuildCrossHurtRank_Request _m_stZone_GuildCrossHurtRank_Request;
        private Zone_GuildCrossHurtRank_Response _m_stZone_GuildCrossHurtRank_Response;
        private Zone_GuildBootyList_Request _m_stZone_GuildBootyList_Request;
        private Zone_GuildBootyList_Response _m_stZone_GuildBootyList_Response;
        private Zone_GuildBooty_Notify _m_stZone_GuildBooty_Notify;
        private Zone_GuildAuction_Request _m_stZone_GuildAuction_Request;
        private Zone_GuildAuction_Response _m_stZone_GuildAuction_Response;
        private World_CreateGuildCross_Request _m_stWorld_CreateGuildCross_Request;
        private World_CreateGuildCross_Response _m_stWorld_CreateGuildCross_Response;
        private World_UpdateGuildCrossHurt_Request _m_stWorld_UpdateGuildCrossHurt_Request;
        private World_UpdateGuildCrossHurt_Response _m_stWorld_UpdateGuildCrossHurt_Response;
        private World_CreateGuildBooty_Request _m_stWorld_CreateGuildBooty_Request;
        private World_CreateGuildBooty_Response _m_stWorld_CreateGuildBooty_Response;
        private World_ClearGuildCrossRank_Request _m_stWorld_ClearGuildCrossRank_Request;
        private World_ClearGuildCrossRank_Response _m_stWorld_ClearGuildCrossRank_Response;
        private World_DeleteGuildAuction_Request _m_stWorld_DeleteGuildAuction_Request;
        private World_DeleteGuildAuction_Response _m_stWorld_DeleteGuildAuction_Response;
        private World_UpdateGuildBooty_Request _m_stWorld_UpdateGuildBooty_Request;
        private World_UpdateGuildBooty_Response _m_stWorld_UpdateGuildBooty_Response;
        private World_DeleteGuildCross_Request _m_stWorld_DeleteGuildCross_Request;
        /// <summary>
        /// The type name reads InvateTreasure, while the request and response types read
        /// InviteTreasure. Match on the exact spelling when looking this type up.
        /// </summary>
        private Zone_InvateTreasure_Notify _m_stZone_InvateTreasure_Notify;
        /// <summary>
        /// In this pair the request type carries the Z2C prefix and the response type the C2Z
        /// prefix. Only the CreateRoom part is shared, so a search on one prefix finds only half of
        /// the pair.
        /// </summary>
        private Z2C_CreateRoom_Request _m_stZ2C_CreateRoom_Request;
        private C2Z_CreateRoom_Response _m_stC2Z_CreateRoom_Response;
        private Zone_CheckTreasure_Request _m_stZone_CheckTreasure_Request;
        private Zone_CheckTreasure_Response _m_stZone_CheckTreasure_Response;
        private Zone_ChangeTreasureState_Notify _m_stZone_ChangeTreasureState_Notify;
        private Zone_Guild_ShopBuy_Request _m_stZone_Guild_ShopBuy_Request;
        private Zone_Guild_ShopBuy_Response _m_stZone_Guild_ShopBuy_Response;
        private Zone_Guild_ShopRefresh_Request _m_stZone_Guild_ShopRefresh_Request;
        private Zone_Guild_ShopLoad_Request _m_stZone_Guild_ShopLoad_Request;
        private Zone_Guild_ShopLoad_Response _m_stZone_Guild_ShopLoad_Response;
        private Z2C_EnterRoom_Notify _m_stZ2C_EnterRoom_Notify;
        private Z2C_ChangeFightValue_Notify _m_stZ2C_ChangeFightValue_Notify;
        /// <summary>
        /// Same split prefixes as the CreateRoom pair: Z2C on the request type, C2Z on the response
        /// type.
        /// </summary>
        private Z2C_SearchTreasure_Request _m_stZ2C_SearchTreasure_Request;
        private C2Z_SearchTreasure_Response _m_stC2Z_SearchTreasure_Response;
        /// <summary>
        /// The word order differs between these two notify types, BeRobTreasure and TreasureBeRob.
        /// They are separate types with separate slots.
        /// </summary>
        private Z2C_BeRobTreasure_Notify _m_stZ2C_BeRobTreasure_Notify;
        private C2Z_TreasureBeRob_Notify _m_stC2Z_TreasureBeRob_Notify;
        private RegAuth_FetchServerList_Request _m_stRegAuth_FetchServerList_Request;
        private RegAuth_FetchServerList_Response _m_stRegAuth_FetchServerList_Response;
        private Zone_ImpeachGuildPresident_Request _m_stZone_ImpeachGuildPresident_Request;
        private Zone_ImpeachGuildPresident_Response _m_stZone_ImpeachGuildPresident_Response;
        private Zone_GuildAuctionRecord_Request _m_stZone_GuildAuctionRecord_Request;
        private Zone_GuildAuctionRecord_Response _m_stZone_GuildAuctionRecord_Response;
        private Zone_GuildKickOut_Notify _m_stZone_GuildKickOut_Notify;
        private World_CreateGuildBootyRecord_Request _m_stWorld_CreateGuildBootyRecord_Request;
        private World_FetchGuildBootyRecord_Request _m_stWorld_FetchGuildBootyRecord_Request;
        private World_FetchGuildBootyRecord_Response _m_stWorld_FetchGuildBootyRecord_Response;
        private World_FetchAllTreasure_Request _m_stWorld_FetchAllTreasure_Request;
        private World_FetchAllTreasure_Response _m_stWorld_FetchAllTreasure_Response;
        private World_UpdateAllTreasure_Request _m_stWorld_UpdateAllTreasure_Request;
        private World_FetchPlayerTreasure_Request _m_stWorld_FetchPlayerTreasure_Request;
        private World_FetchPlayerTreasure_Response _m_stWorld_FetchPlayerTreasure_Response;
        private World_UpdatePlayerTreasure_Request _m_stWorld_UpdatePlayerTreasure_Request;
        private Zone_ExchangeTrinket_Request _m_stZone_ExchangeTrinket_Request;
        /// <summary>
        /// Both the type and the field end in "Respone", not "Response". A search on the usual
        /// suffix misses this slot.
        /// </summary>
        private Zone_ExchangeTrinket_Respone _m_stZone_ExchangeTrinket_Respone;
        /// <summary>
        /// These login slots have no Zone_, World_ or RegAuth_ prefix. Their type names begin with
        /// Login.
        /// </summary>
        private LoginHeroInfo_Notify _m_stLoginHeroInfo_Notify;
        private LoginItemInfo_Notify _m_stLoginItemInfo_Notify;
        private LoginFightInfo_Notify _m_stLoginFightInfo_Notify;
        private LoginOtherInfo_Request _m_stLoginOtherInfo_Request;
        private Zone_Grave_Request _m_stZone_Grave_Request;
        private Zone_Grave_Response _m_stZone_Grave_Response;
        private Zone_PosyCompose_Request _m_stZone_PosyCompose_Request;
        private Zone_PosyCompose_Response _m_stZone_PosyCompose_Response;
        private Zone_PosyChange_Request _m_stZone_PosyChange_Request;
        private Zone_PosyChange_Response _m_stZone_PosyChange_Response;
        private Zone_WearPosy_Request _m_stZone_WearPosy_Request;
        private Zone_WearPosy_Response _m_stZone_WearPosy_Response;
        private World_UpdateQualifyingScore_Request _m_stWorld_UpdateQualifyingScore_Request;
        private World_UpdateQualifyingScore_Response _m_stWorld_UpdateQualifyingScore_Response;
        private World_FetchQualifyingRecord_Request _m_stWorld_FetchQualifyingRecord_Request;
        private World_FetchQualifyingRecord_Response _m_stWorld_FetchQualifyingRecord_Response;
        private World_FetchQualifyingPly_Request _m_stWorld_FetchQualifyingPly_Request;
        private World_FetchQualifyingPly_Response _m_stWorld_FetchQualifyingPly_Response;
        private World_QualifyingRank_Request _m_stWorld_QualifyingRank_Request;
        private World_QualifyingRank_Response _m_stWorld_QualifyingRank_Response;
        private World_UpdateQualifyingReward_Request _m_stWorld_UpdateQualifyingReward_Request;
        private World_UpdateQualifyingReward_Response _m_stWorld_UpdateQualifyingReward_Response;
        private World_FetchQualifyingReward_Request _m_stWorld_FetchQualifyingReward_Request;
        private World_FetchQualifyingReward_Response _m_stWorld_FetchQualifyingReward_Response;
        private World_UpdateClusterPlayer_Request _m_stWorld_UpdateClusterPlayer_Request;
        private World_FetchSelfQualifyingInfo_Request _m_stWorld_FetchSelfQualifyingInfo_Request;
        private World_FetchSelfQualifyingInfo_Response _m_stWorld_FetchSelfQualifyingInfo_Response;
        private World_UpdateQualifyingInfo_Request _m_stWorld_UpdateQualifyingInfo_Request;
        private World_FetchQualifyingList_Request _m_stWorld_FetchQualifyingList_Request;
        private World_FetchQualifyingList_Response _m_stWorld_FetchQualifyingList_Response;
        private Zone_QualifyingInfo_Request _m_stZone_QualifyingInfo_Request;
        private Zone_QualifyingInfo_Response _m_stZone_QualifyingInfo_Response;
        private Zone_FetchQualifyingPly_Request _m_stZone_FetchQualifyingPly_Request;
        private Zone_FetchQualifyingPly_Response _m_stZone_FetchQualifyingPly_Response;
        private Zone_StartQualifyingFight_Request _m_stZone_StartQualifyingFight_Request;
        private Zone_StartQualifyingFight_Response _m_stZone_StartQualifyingFight_Response;
        private Zone_FinQualifyingFight_Request _m_stZone_FinQualifyingFight_Request;
        private Zone_FinQualifyingFight_Response _m_stZone_FinQualifyingFight_Response;
        private Zone_ClearQualifyingFightCD_Request _m_stZone_ClearQualifyingFightCD_Request;
        private Zone_ClearQualifyingFightCD_Response _m_stZone_ClearQualifyingFightCD_Response;
        private Zone_RefreshQualifyingInfo_Request _m_stZone_RefreshQualifyingInfo_Request;
        private Zone_RefreshQualifyingInfo_Response _m_stZone_RefreshQualifyingInfo_Response;
        private Zone_QualifyingCombatRecord_Request _m_stZone_QualifyingCombatRecord_Request;
        private Zone_QualifyingCombatRecord_Response _m_stZone_QualifyingCombatRecord_Response;
        private Zone_ClearUseScrollRecord_Notify _m_stZone_ClearUseScrollRecord_Notify;
        /// <summary>
        /// Backing store for the IExtensible extension object. protobuf-net keeps data read for
        /// tags this contract does not know in the extension object, so that data is written out
        /// again when the message is re-serialized. Dropping, resetting or not copying this field
        /// loses it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
    }
}
