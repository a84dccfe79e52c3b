/*
 * Holds the protobuf-net contract CSMsgBody, which keeps one private slot for each message type
 * under the CS protocol namespace. The slots cover requests, responses and notifies whose type
 * names begin with prefixes such as Zone_, World_, Mail_, MailDB_, RankDB_ and RegAuth_. Most
 * field names are "_m_st" followed by the type name, but a few are spelled differently, so find a
 * slot by its type rather than by its field name. No code in this declaration reads or writes the
 * fields; they are plain state held by each CSMsgBody instance. The class also implements
 * ProtoBuf.IExtensible, the protobuf-net interface through which a message can keep data for
 * fields it does not recognise.
 */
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
        private Zone_UpgradeSkill_Response _m_stZone_UpgradeSkill_Response;
        /// <summary>
        /// The request and response of an operation are two separate slots, each typed with its own
        /// message class. Sitting side by side, as they do here, is a habit of this list; nothing
        /// in the class links one slot to the other.
        /// </summary>
        private Zone_EquipHeroSkill_Request _m_stZone_EquipHeroSkill_Request;
        private Zone_EquipHeroSkill_Response _m_stZone_EquipHeroSkill_Response;
        private Zone_RevivalHero_Request _m_stZone_RevivalHero_Request;
        private Zone_RevivalHero_Response _m_stZone_RevivalHero_Response;
        /// <summary>
        /// This is a notify slot with no request or response of the same stem in this list. The
        /// same holds for most notify slots below.
        /// </summary>
        private Zone_NewRepEquip_Notify _m_stZone_NewRepEquip_Notify;
        private AddNewName_Request _m_stAddNewName_Request;
        private AddNewName_Response _m_stAddNewName_Response;
        private DeleteName_Request _m_stDeleteName_Request;
        private DeleteName_Response _m_stDeleteName_Response;
        /// <summary>
        /// The lottery stem has a request and response pair and, separately, the LotteryRecover
        /// notify; all three are distinct types.
        /// </summary>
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
        /// <summary>
        /// Three slots share the RefineGold stem: a request, a response and a notify. The notify is
        /// a distinct type in its own slot, so code that handles this stem has to treat it apart
        /// from the response.
        /// </summary>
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
        /// <summary>
        /// StepUpHero, FosterHero and SmritiHero are three separate hero pairs. Their names are
        /// used here exactly as they stand.
        /// </summary>
        private Zone_StepUpHero_Request _m_stZone_StepUpHero_Request;
        private Zone_StepUpHero_Response _m_stZone_StepUpHero_Response;
        private Zone_SmritiHero_Request _m_stZone_SmritiHero_Request;
        private Zone_SmritiHero_Response _m_stZone_SmritiHero_Response;
        private Zone_NewRepProps_Notify _m_stZone_NewRepProps_Notify;
        private Zone_Items_Notify _m_stZone_Items_Notify;
        /// <summary>
        /// The mine operations run from here to the MineCraft notify: four request and response
        /// pairs (MineQualityUp, UnLockMine, GainGoldFromMine, SpeedUpMine) and one notify.
        /// </summary>
        private Zone_MineQualityUp_Request _m_stZone_MineQualityUp_Request;
        private Zone_MineQualityUp_Response _m_stZone_MineQualityUp_Response;
        /// <summary>
        /// The capital L in "UnLock" appears in both the type and the field name, so a
        /// case-sensitive search for "Unlock" finds neither.
        /// </summary>
        private Zone_UnLockMine_Request _m_stZone_UnLockMine_Request;
        private Zone_UnLockMine_Response _m_stZone_UnLockMine_Response;
        private Zone_GainGoldFromMine_Request _m_stZone_GainGoldFromMine_Request;
        private Zone_GainGoldFromMine_Response _m_stZone_GainGoldFromMine_Response;
        private Zone_SpeedUpMine_Request _m_stZone_SpeedUpMine_Request;
        private Zone_SpeedUpMine_Response _m_stZone_SpeedUpMine_Response;
        private Zone_MineCraft_Notify _m_stZone_MineCraft_Notify;
        /// <summary>
        /// This response slot has no Zone_BuyEnergy_Request slot anywhere in this list. The
        /// BuyEnergyTimes notify below is a different type.
        /// </summary>
        private Zone_BuyEnergy_Response _m_stZone_BuyEnergy_Response;
        private Zone_UpdateBuyEnergyTimes_Notify _m_stZone_UpdateBuyEnergyTimes_Notify;
        private Zone_PveReset_Request _m_stZone_PveReset_Request;
        private Zone_PveReset_Response _m_stZone_PveReset_Response;
        private Zone_GetStarReward_Request _m_stZone_GetStarReward_Request;
        private Zone_GetStarReward_Response _m_stZone_GetStarReward_Response;
        /// <summary>
        /// This run holds three consecutive notify slots, each with no request or response partner
        /// in the list.
        /// </summary>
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
        /// <summary>
        /// Compose has more slots further down: the Zone_ImdtCompose request and response and the
        /// Zone_FinCompose_Notify, which sit near the achievement messages.
        /// </summary>
        private Zone_Compose_Request _m_stZone_Compose_Request;
        private Zone_Compose_Response _m_stZone_Compose_Response;
        private Zone_EquipStrengthen_Request _m_stZone_EquipStrengthen_Request;
        private Zone_EquipStrengthen_Response _m_stZone_EquipStrengthen_Response;
        /// <summary>
        /// Equipment refine uses three separate request and response pairs: EquipRefine and
        /// ApplyEquipRefine here, and NewEquipRefine much lower, after the activity info notify.
        /// All of them are distinct types.
        /// </summary>
        private Zone_EquipRefine_Request _m_stZone_EquipRefine_Request;
        private Zone_EquipRefine_Response _m_stZone_EquipRefine_Response;
        private Zone_ApplyEquipRefine_Request _m_stZone_ApplyEquipRefine_Request;
        private Zone_ApplyEquipRefine_Response _m_stZone_ApplyEquipRefine_Response;
        /// <summary>
        /// This slot uses the short "Resp" suffix and has no request slot in this list. It sits
        /// between the equipment pairs and the task notifies.
        /// </summary>
        private World_Offline_FightData_Resp _m_stWorld_Offline_FightData_Resp;
        private Zone_UpdateTaskSchedule_Notify _m_stZone_UpdateTaskSchedule_Notify;
        private Zone_ResetDailyTask_Notify _m_stZone_ResetDailyTask_Notify;
        private Zone_OrderForm_Notify _m_stZone_OrderForm_Notify;
        /// <summary>
        /// The capital L in "OffLine" is part of both the type and the field names of the two
        /// offline form pairs.
        /// </summary>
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
        /// <summary>
        /// Order handling spans two prefixes: a Zone_ pair that fetches an order ID and a World_
        /// pair that adds the order. The prefix is part of each type name, so every one of these
        /// four slots has its own type.
        /// </summary>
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
        /// <summary>
        /// Mail uses three families told apart by prefix: Zone_ slots for listing, reading,
        /// attachments and deleting, Mail_ slots for creating mail and applying attachments, and
        /// MailDB_ slots below. The stem CreateNewMail exists under both Mail_ and MailDB_ as
        /// different types, so picking a slot by stem alone can pick the wrong family.
        /// </summary>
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
        /// <summary>
        /// These MailDB_ pairs keep the regular "_m_st" field names, unlike the create and
        /// check-new-mail slots around them.
        /// </summary>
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
        /// <summary>
        /// These are two unrelated notifies side by side. Zone_DeleteMail_Notify is a separate type
        /// from the Zone_DeleteMail request and response declared above.
        /// </summary>
        private Zone_ExtraAward_Notify _m_stZone_ExtraAward_Notify;
        private Zone_DeleteMail_Notify _m_stZone_DeleteMail_Notify;
        /// <summary>
        /// Ranking has a Zone_ layer for self rank and rank list, and a RankDB_ layer with update,
        /// fetch-self and fetch-list pairs. Zone_SelfRank and RankDB_FetchSelfRank are distinct
        /// types in separate slots.
        /// </summary>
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
        /// <summary>
        /// This MailDB_ pair sits apart from the other MailDB_ slots, between the talent and tailor
        /// pairs.
        /// </summary>
        private MailDB_FetchMailNum_Request _m_stMailDB_FetchMailNum_Request;
        private MailDB_FetchMailNum_Response _m_stMailDB_FetchMailNum_Response;
        private Zone_FetchTailorInfo_Request _m_stZone_FetchTailorInfo_Request;
        private Zone_FetchTailorInfo_Response _m_stZone_FetchTailorInfo_Response;
        /// <summary>
        /// "Matrial" is spelled this way in both the type and the field names of the get and
        /// refresh pairs, so searches must use that spelling.
        /// </summary>
        private Zone_GetTailorMatrial_Request _m_stZone_GetTailorMatrial_Request;
        private Zone_GetTailorMatrial_Response _m_stZone_GetTailorMatrial_Response;
        private Zone_RefreshTailorMatrial_Request _m_stZone_RefreshTailorMatrial_Request;
        private Zone_RefreshTailorMatrial_Response _m_stZone_RefreshTailorMatrial_Response;
        private Zone_TailorBluePrint_Notify _m_stZone_TailorBluePrint_Notify;
        /// <summary>
        /// This request slot has no Zone_UserInfo_Response slot in this list.
        /// </summary>
        private Zone_UserInfo_Request _m_stZone_UserInfo_Request;
        /// <summary>
        /// The response to this request sits five slots down, after the World_GMFetchRoleInfo pair.
        /// "Commond" in the pair between them is spelled the same way in both type and field names.
        /// </summary>
        private Zone_GMFetchRole_Request _m_stZone_GMFetchRole_Request;
        private Zone_CommondGM_Request _m_stZone_CommondGM_Request;
        private Zone_CommondGM_Response _m_stZone_CommondGM_Response;
        private World_GMFetchRoleInfo_Request _m_stWorld_GMFetchRoleInfo_Request;
        private World_GMFetchRoleInfo_Response _m_stWorld_GMFetchRoleInfo_Response;
        private Zone_GMFetchRole_Response _m_stZone_GMFetchRole_Response;
        private RegAuth_GMServer_Notify _m_stRegAuth_GMServer_Notify;
        private RegAuth_AddWhite_Request _m_stRegAuth_AddWhite_Request;
        private Zone_ChargeToClient_Notify _m_stZone_ChargeToClient_Notify;
        /// <summary>
        /// Zone_MasterTenList and Zone_MasterRevengeList below have only response slots in this
        /// list; the buy, fight and finish stems come as full pairs.
        /// </summary>
        private Zone_FreshMasterFightList_Response _m_stZone_FreshMasterFightList_Response;
        private Zone_MasterTenList_Response _m_stZone_MasterTenList_Response;
        private Zone_MasterRevengeList_Response _m_stZone_MasterRevengeList_Response;
        private Zone_MasterStore_Buy_Request _m_stZone_MasterStore_Buy_Request;
        private Zone_MasterStore_Buy_Response _m_stZone_MasterStore_Buy_Response;
        private Zone_MasterFightSomeOne_Request _m_stZone_MasterFightSomeOne_Request;
        private Zone_MasterFightSomeOne_Response _m_stZone_MasterFightSomeOne_Response;
        private Zone_MasterFinFight_Request _m_stZone_MasterFinFight_Request;
        private Zone_MasterFinFight_Response _m_stZone_MasterFinFight_Response;
        /// <summary>
        /// The GMFetchPve stem has a World_ pair here, followed by a Zone_ response that has no
        /// Zone_ request slot.
        /// </summary>
        private World_GMFetchPve_Request _m_stWorld_GMFetchPve_Request;
        private World_GMFetchPve_Response _m_stWorld_GMFetchPve_Response;
        private Zone_GMFetchPve_Response _m_stZone_GMFetchPve_Response;
        private Zone_BuySweepTimes_Request _m_stZone_BuySweepTimes_Request;
        private Zone_BuySweepTimes_Response _m_stZone_BuySweepTimes_Response;
        /// <summary>
        /// The MasterFight stem has a World_ fetch pair but only a request slot for
        /// World_UpdateMasterFight. The WrestCompose slots below follow the same pattern.
        /// </summary>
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
        /// <summary>
        /// This request has no response slot in this list.
        /// </summary>
        private World_UpdateRoleStatuOpen_Request _m_stWorld_UpdateRoleStatuOpen_Request;
        /// <summary>
        /// The Zone_GMSendBulletinBoard_Notify slot sits between this request and its
        /// World_UpdateHeroInfo_Response.
        /// </summary>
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
        /// <summary>
        /// Login board messages: a GM notify, a response with no request slot, two DB notifies and
        /// a plain notify. The DB notifies are written "ToDB" and "fromDB", with a lowercase f in
        /// the second, in both type and field names.
        /// </summary>
        private Zone_GMLoginBoard_Notify _m_stZone_GMLoginBoard_Notify;
        private Zone_LoginBoard_Response _m_stZone_LoginBoard_Response;
        private Zone_UpdateLoginBoardToDB_Notify _m_stZone_UpdateLoginBoardToDB_Notify;
        private Zone_UpdateLoginBoardfromDB_Notify _m_stZone_UpdateLoginBoardfromDB_Notify;
        private Zone_LoginBoard_Notify _m_stZone_LoginBoard_Notify;
        private Zone_FightHistory_Notify _m_stZone_FightHistory_Notify;
        /// <summary>
        /// Guild messages run from here through the DealAllApply pair, mostly as request then
        /// response. Some stems put an underscore after Guild (Zone_Guild_ApplyPlyList,
        /// Zone_Guild_Dismiss, Zone_Guild_ChangeFlag, Zone_Guild_DealAllApply) and others do not,
        /// so a search on "Zone_Guild_" misses slots such as Zone_GuildList.
        /// </summary>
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
        /// <summary>
        /// CancelGuildApply has a request, a response and a notify, each a distinct type in its own
        /// slot.
        /// </summary>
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
        /// <summary>
        /// Zone_RedPoint_Notify is a different type from Zone_RedPointAll_Notify near the end of
        /// the list; each has its own slot.
        /// </summary>
        private Zone_RedPoint_Notify _m_stZone_RedPoint_Notify;
        /// <summary>
        /// The World_ guild slots share stems such as SearchGuild and CreateGuild with the Zone_
        /// guild slots above, but they are separate types in separate slots.
        /// </summary>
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
        /// <summary>
        /// This request and World_UpdateTokenToDB_Request two slots below have no response slot in
        /// this list.
        /// </summary>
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
        /// <summary>
        /// The PVP store has only a Fresh response slot and an info notify; the list holds no
        /// PVPStore request.
        /// </summary>
        private Zone_PVPStore_Fresh_Response _m_stZone_PVPStore_Fresh_Response;
        private Zone_PVPStoreInfo_Notify _m_stZone_PVPStoreInfo_Notify;
        private Zone_WrestBuyCount_Request _m_stZone_WrestBuyCount_Request;
        private Zone_WrestBuyCount_Response _m_stZone_WrestBuyCount_Response;
        private Zone_WrestRecoverTime_Notify _m_stZone_WrestRecoverTime_Notify;
        /// <summary>
        /// BlackMarket has a buy pair plus an update request, response and notify, so the
        /// UpdateBlackMarket stem has three slots.
        /// </summary>
        private Zone_BuyBlackMarket_Request _m_stZone_BuyBlackMarket_Request;
        private Zone_BuyBlackMarket_Response _m_stZone_BuyBlackMarket_Response;
        private Zone_UpdateBlackMarket_Request _m_stZone_UpdateBlackMarket_Request;
        private Zone_UpdateBlackMarket_Response _m_stZone_UpdateBlackMarket_Response;
        private Zone_UpdateBlackMarket_Notify _m_stZone_UpdateBlackMarket_Notify;
        /// <summary>
        /// This request has no response slot in this list, unlike the Zone_GMFetchRole and
        /// Zone_CommondGM pairs above.
        /// </summary>
        private Zone_GMCreateMail_Request _m_stZone_GMCreateMail_Request;
        private World_FetchOrder_Request _m_stWorld_FetchOrder_Request;
        private World_FetchOrder_Response _m_stWorld_FetchOrder_Response;
        private World_UpdateCharge_Notify _m_stWorld_UpdateCharge_Notify;
        /// <summary>
        /// The relogin pair is a separate stem from Zone_LoginServer_Response_Part2 above.
        /// </summary>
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
        /// <summary>
        /// This request has no response slot in this list.
        /// </summary>
        private Zone_UpdateMailStatu_Request _m_stZone_UpdateMailStatu_Request;
        private World_FetchLevelUin_Request _m_stWorld_FetchLevelUin_Request;
        private World_FetchLevelUin_Response _m_stWorld_FetchLevelUin_Response;
        private World_UpdateLevelStatu_Notify _m_stWorld_UpdateLevelStatu_Notify;
        private Zone_AddNewMail_Request _m_stZone_AddNewMail_Request;
        private Zone_FetchMailTable_Request _m_stZone_FetchMailTable_Request;
        /// <summary>
        /// Revoking mail has three slots with different prefixes: Zone_RevokeMail_Request and
        /// Mail_RevokeMail_Request here, and Zone_RevokeMail_Notify lower down, after the
        /// achievement messages.
        /// </summary>
        private Zone_RevokeMail_Request _m_stZone_RevokeMail_Request;
        private Mail_RevokeMail_Request _m_stMail_RevokeMail_Request;
        private Zone_ImdtCompose_Request _m_stZone_ImdtCompose_Request;
        private Zone_ImdtCompose_Response _m_stZone_ImdtCompose_Response;
        private Zone_FinCompose_Notify _m_stZone_FinCompose_Notify;
        private Zone_PveCrossReset_Notify _m_stZone_PveCrossReset_Notify;
        /// <summary>
        /// The stem here is spelled "Fun", while the BuyFuncUseTime slots above spell it "Func".
        /// </summary>
        private Zone_ClearFunBuyRecord_Notify _m_stZone_ClearFunBuyRecord_Notify;
        private Zone_AllRoleMail_Request _m_stZone_AllRoleMail_Request;
        /// <summary>
        /// Achievement messages come as an update notify, a reward request and response pair, and
        /// an active notify.
        /// </summary>
        private Zone_AchievementUpdate_Notify _m_stZone_AchievementUpdate_Notify;
        private Zone_GetAchievementReward_Request _m_stZone_GetAchievementReward_Request;
        private Zone_GetAchievementReward_Response _m_stZone_GetAchievementReward_Response;
        private Zone_ActiveAchievement_Notify _m_stZone_ActiveAchievement_Notify;
        private Zone_RevokeMail_Notify _m_stZone_RevokeMail_Notify;
        /// <summary>
        /// In the anabasis slots, ResetAnabasis, GetAnabasisAward and AnabasisStore_Fresh appear
        /// only as responses. Start, Fin and the store buy come as request and response pairs.
        /// </summary>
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
        /// <summary>
        /// This response keeps the usual "_m_st" prefix, so the two halves of the LoadNotice pair
        /// follow different field naming.
        /// </summary>
        private RegAuth_LoadNotice_Response _m_stRegAuth_LoadNotice_Response;
        private Zone_ActivityInfo_Notify _m_stZone_ActivityInfo_Notify;
        private Zone_NewEquipRefine_Request _m_stZone_NewEquipRefine_Request;
        private Zone_NewEquipRefine_Response _m_stZone_NewEquipRefine_Response;
        /// <summary>
        /// The GM activity messages are a list pair plus separate change and add notifies.
        /// </summary>
        private Zone_GM_ActivityList_Request _m_stZone_GM_ActivityList_Request;
        private Zone_GM_ActivityList_Response _m_stZone_GM_ActivityList_Response;
        private Zone_GM_ChangeActivity_Notify _m_stZone_GM_ChangeActivity_Notify;
        private Zone_GM_AddActivity_Notify _m_stZone_GM_AddActivity_Notify;
        private Zone_RedPointAll_Notify _m_stZone_RedPointAll_Notify;
        /// <summary>
        /// The activity ranking, extract, rank reward and exchange operations are each a request
        /// and response pair of distinct types.
        /// </summary>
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
        /// <summary>
        /// Zone_ActExchangeInfo_Notify shares the ActExchange stem with the request and response
        /// pair just above it, but it is a separate type in its own slot.
        /// </summary>
        private Zone_ActExchangeInfo_Notify _m_stZone_ActExchangeInfo_Notify;
        private Zone_ArchaeologyInfo_Notify _m_stZone_ArchaeologyInfo_Notify;
    }
}
