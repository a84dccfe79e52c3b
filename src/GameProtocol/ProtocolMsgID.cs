/*
 * Gives every message exchanged between the client and the servers a fixed integer identifier,
 * from 0 for an identifier that was never filled in up to 2221. Each attributed member has its
 * ProtoEnum Value written beside its constant, and those numbers are the keys a sender writes and
 * a receiver dispatches on. Most features use a request with its reply at the next number and
 * notifies nearby, and the notes in the enum mark where that layout breaks. After the attributed
 * table come alias members that reuse existing values under the names the screens use, then three
 * unattributed names numbered 2222 to 2224. Aliases share their target's value, so anything keyed
 * by the number treats an alias and its target as one key.
 */
using GameProtocol;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Every value here is a message identifier that the client and the servers must agree on. Only
    /// the number travels with a message, so a number, once in use, must keep its meaning on both
    /// sides. Renaming a member is harmless to the wire, but changing or reusing a number is not.
    /// </summary>
    [ProtoContract(Name = "ProtocolMsgID")]
    public enum ProtocolMsgID
    {

        /// <summary>
        /// Zero is the default of an unset protobuf enum field. Keeping it as the invalid
        /// identifier means a message whose identifier was never filled in cannot be mistaken for a
        /// real request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_PROTOCOL_INVALID_MSG", Value = 0)]
        MSGID_PROTOCOL_INVALID_MSG = 0,
        /// <summary>
        /// The ProtoEnum Value must always equal the C# constant beside it. protobuf-net writes the
        /// attribute Value, while code that casts or compares the enum uses the constant, so a
        /// mismatch would tag and dispatch the same message under two different numbers.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_CREATEROLE_REQUEST", Value = 1000)]
        MSGID_ACCOUNT_CREATEROLE_REQUEST = 1000,
        /// <summary>
        /// Reply to 1000. From 1000 to 1013 every request is followed directly by its reply, so
        /// within this stretch the reply is the request plus one. Two aliases at the end of the
        /// enum, CREATE_ROLE_S2C and Zone_CreateUser_Request, also equal 1001, so a callback
        /// registered under either of them fires on this reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_CREATEROLE_RESPONSE", Value = 1001)]
        MSGID_ACCOUNT_CREATEROLE_RESPONSE = 1001,
        /// <summary>
        /// The zone list pair 1002 and 1003 keeps the request-then-reply order of the ACCOUNT
        /// block. No alias at the end of the enum points at either number.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_LISTZONE_REQUEST", Value = 1002)]
        MSGID_ACCOUNT_LISTZONE_REQUEST = 1002,
        [ProtoEnum(Name = @"MSGID_ACCOUNT_LISTZONE_RESPONSE", Value = 1003)]
        MSGID_ACCOUNT_LISTZONE_RESPONSE = 1003,
        /// <summary>
        /// The delete pair 1004 and 1005 is separate from the name delete pair at 1012 and 1013.
        /// The two share a verb but not a number, so a handler for one never sees the other.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_DELETEROLE_REQUEST", Value = 1004)]
        MSGID_ACCOUNT_DELETEROLE_REQUEST = 1004,
        [ProtoEnum(Name = @"MSGID_ACCOUNT_DELETEROLE_RESPONSE", Value = 1005)]
        MSGID_ACCOUNT_DELETEROLE_RESPONSE = 1005,
        /// <summary>
        /// Request 1006 is answered by 1007. LIST_ROLE_S2C and RM_LOGIN_SCS, defined at the end,
        /// both equal 1007, so code that switches on this enum can use only one of those three
        /// names as a case label, because two labels with the same constant do not compile.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_LISTROLE_REQUEST", Value = 1006)]
        MSGID_ACCOUNT_LISTROLE_REQUEST = 1006,
        /// <summary>
        /// Two aliases name this same value 1007. Enum.ToString on a value with several names may
        /// return any of them, so logs can show LIST_ROLE_S2C or RM_LOGIN_SCS instead of this name
        /// for the same message.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNT_LISTROLE_RESPONSE", Value = 1007)]
        MSGID_ACCOUNT_LISTROLE_RESPONSE = 1007,
        /// <summary>
        /// The logout pair carries no ACCOUNT prefix but lies inside the ACCOUNT range, 1008 and
        /// 1009. It is a different identifier from the GM logout pair at 1515 and 1516, so handling
        /// one does not cover the other.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_LOGOUTSERVER_REQUEST", Value = 1008)]
        MSGID_LOGOUTSERVER_REQUEST = 1008,
        [ProtoEnum(Name = @"MSGID_LOGOUTSERVER_RESPONSE", Value = 1009)]
        MSGID_LOGOUTSERVER_RESPONSE = 1009,
        /// <summary>
        /// The name pairs 1010 to 1013 also drop the ACCOUNT prefix while staying in the same
        /// unbroken run. Adding a new member here would need a free number, and 1014 onward is
        /// already covered by the gap note below.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ADDNEWNAME_REQUEST", Value = 1010)]
        MSGID_ADDNEWNAME_REQUEST = 1010,
        [ProtoEnum(Name = @"MSGID_ADDNEWNAME_RESPONSE", Value = 1011)]
        MSGID_ADDNEWNAME_RESPONSE = 1011,
        [ProtoEnum(Name = @"MSGID_DELETENAME_REQUEST", Value = 1012)]
        MSGID_DELETENAME_REQUEST = 1012,
        [ProtoEnum(Name = @"MSGID_DELETENAME_RESPONSE", Value = 1013)]
        MSGID_DELETENAME_RESPONSE = 1013,
        /// <summary>
        /// Numbers 1014 to 1079 are not assigned in this enum. Any number in a gap is simply
        /// unnamed here, and giving it a meaning needs the same change on the server side.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_ADDACCOUNT_REQUEST", Value = 1080)]
        MSGID_ACCOUNTDB_ADDACCOUNT_REQUEST = 1080,
        /// <summary>
        /// The ACCOUNTDB block pairs five operations, add, delete, fetch, update and bind, as
        /// request and reply at consecutive numbers from 1080 to 1089, ending just before the
        /// skipped 1090.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_ADDACCOUNT_RESPONSE", Value = 1081)]
        MSGID_ACCOUNTDB_ADDACCOUNT_RESPONSE = 1081,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_DELETE_REQUEST", Value = 1082)]
        MSGID_ACCOUNTDB_DELETE_REQUEST = 1082,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_DELETE_RESPONSE", Value = 1083)]
        MSGID_ACCOUNTDB_DELETE_RESPONSE = 1083,
        /// <summary>
        /// Fetch request 1084 and reply 1085 follow the same plus-one rule as the rest of this
        /// block.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_FETCH_REQUEST", Value = 1084)]
        MSGID_ACCOUNTDB_FETCH_REQUEST = 1084,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_FETCH_RESPONSE", Value = 1085)]
        MSGID_ACCOUNTDB_FETCH_RESPONSE = 1085,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_UPDATE_REQUEST", Value = 1086)]
        MSGID_ACCOUNTDB_UPDATE_REQUEST = 1086,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_UPDATE_RESPONSE", Value = 1087)]
        MSGID_ACCOUNTDB_UPDATE_RESPONSE = 1087,
        /// <summary>
        /// The ACCOUNTDB bind pair at 1088 and 1089 and the REGAUTH bind pair at 1097 and 1098
        /// share a feature name but are four numbers apart. A receiver dispatches on the number, so
        /// each pair reaches its own handler.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_BINDCODE_REQUEST", Value = 1088)]
        MSGID_ACCOUNTDB_BINDCODE_REQUEST = 1088,
        [ProtoEnum(Name = @"MSGID_ACCOUNTDB_BINDCODE_RESPONSE", Value = 1089)]
        MSGID_ACCOUNTDB_BINDCODE_RESPONSE = 1089,


        /// <summary>
        /// 1090 is skipped between the ACCOUNTDB block and this one, so this block starts at 1091
        /// and not at 1090.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_REGACCOUNT_REQUEST", Value = 1091)]
        MSGID_REGAUTH_REGACCOUNT_REQUEST = 1091,
        /// <summary>
        /// Reply to the account registration at 1091. The alias Account_RegMoble_Res at the end of
        /// the enum has this same value 1092 and is the same key in any lookup by number.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_REGACCOUNT_RESPONSE", Value = 1092)]
        MSGID_REGAUTH_REGACCOUNT_RESPONSE = 1092,
        [ProtoEnum(Name = @"MSGID_REGAUTH_AUTHACCOUNT_REQUEST", Value = 1093)]
        MSGID_REGAUTH_AUTHACCOUNT_REQUEST = 1093,
        /// <summary>
        /// Authentication reply 1094 carries two aliases, Account_LoginMobleAccount_Res and
        /// ACCOUNT_LOGIN_S2C. In a Dictionary keyed by this enum, adding two of these three names
        /// throws, because they are one key.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_AUTHACCOUNT_RESPONSE", Value = 1094)]
        MSGID_REGAUTH_AUTHACCOUNT_RESPONSE = 1094,
        [ProtoEnum(Name = @"MSGID_REGAUTH_UPDATELASTWORLD_REQUEST", Value = 1095)]
        MSGID_REGAUTH_UPDATELASTWORLD_REQUEST = 1095,
        /// <summary>
        /// The last-world update pair 1095 and 1096 has no alias at the end of the enum, so screens
        /// that use alias names never refer to it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_UPDATELASTWORLD_RESPONSE", Value = 1096)]
        MSGID_REGAUTH_UPDATELASTWORLD_RESPONSE = 1096,
        [ProtoEnum(Name = @"MSGID_REGAUTH_BINDCODE_REQUEST", Value = 1097)]
        MSGID_REGAUTH_BINDCODE_REQUEST = 1097,
        /// <summary>
        /// Bind reply 1098 is also reachable as Account_BindActivityCode_Res. It is unrelated to
        /// the ACCOUNTDB bind reply at 1089.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_BINDCODE_RESPONSE", Value = 1098)]
        MSGID_REGAUTH_BINDCODE_RESPONSE = 1098,
        [ProtoEnum(Name = @"MSGID_REGAUTH_SERVERLIST_REQUEST", Value = 1099)]
        MSGID_REGAUTH_SERVERLIST_REQUEST = 1099,
        /// <summary>
        /// Server list reply 1100, alias Account_AccountSVRLIST_Res, is a separate identifier from
        /// the fetch server list reply at 1104. The aliases GET_SERVER_LIST_S2C and
        /// ID_S2C_LOGIN_UPDATE_SERVER_LIST_RESPONE point at 1104, not here.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_SERVERLIST_RESPONSE", Value = 1100)]
        MSGID_REGAUTH_SERVERLIST_RESPONSE = 1100,
        [ProtoEnum(Name = @"MSGID_REGAUTH_UPDATESERVERINFO_REQUEST", Value = 1101)]
        MSGID_REGAUTH_UPDATESERVERINFO_REQUEST = 1101,
        /// <summary>
        /// Update server info pair 1101 and 1102 keeps the plus-one layout that runs through the
        /// whole REGAUTH block from 1091 to 1104.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_UPDATESERVERINFO_RESPONSE", Value = 1102)]
        MSGID_REGAUTH_UPDATESERVERINFO_RESPONSE = 1102,
        [ProtoEnum(Name = @"MSGID_REGAUTH_FETCHSERVERLIST_REQUEST", Value = 1103)]
        MSGID_REGAUTH_FETCHSERVERLIST_REQUEST = 1103,
        /// <summary>
        /// Fetch server list reply 1104 is the one that two aliases at the end point to. A handler
        /// waiting on 1100 does not receive it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_FETCHSERVERLIST_RESPONSE", Value = 1104)]
        MSGID_REGAUTH_FETCHSERVERLIST_RESPONSE = 1104,



        /// <summary>
        /// Numbers 1105 to 1109 are unassigned between the REGAUTH server-list messages and this
        /// WORLD block.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_ZONECHANGED_NOTIFY", Value = 1110)]
        MSGID_WORLD_ZONECHANGED_NOTIFY = 1110,
        /// <summary>
        /// World role creation 1111 and 1112 is a different identifier pair from the account role
        /// creation at 1000 and 1001, even though both name role creation.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEROLE_REQUEST", Value = 1111)]
        MSGID_WORLD_CREATEROLE_REQUEST = 1111,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEROLE_RESPONSE", Value = 1112)]
        MSGID_WORLD_CREATEROLE_RESPONSE = 1112,
        /// <summary>
        /// The fetch, update and kick role pairs run 1113 to 1118 in strict request-then-reply
        /// order.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHROLE_REQUEST", Value = 1113)]
        MSGID_WORLD_FETCHROLE_REQUEST = 1113,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHROLE_RESPONSE", Value = 1114)]
        MSGID_WORLD_FETCHROLE_RESPONSE = 1114,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEROLE_REQUEST", Value = 1115)]
        MSGID_WORLD_UPDATEROLE_REQUEST = 1115,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEROLE_RESPONSE", Value = 1116)]
        MSGID_WORLD_UPDATEROLE_RESPONSE = 1116,
        [ProtoEnum(Name = @"MSGID_WORLD_KICKROLE_REQUEST", Value = 1117)]
        MSGID_WORLD_KICKROLE_REQUEST = 1117,
        [ProtoEnum(Name = @"MSGID_WORLD_KICKROLE_RESPONSE", Value = 1118)]
        MSGID_WORLD_KICKROLE_RESPONSE = 1118,
        /// <summary>
        /// The online statistics pair 1119 and 1120 is distinct from the zone online role count
        /// request at 1305, which has no reply of its own.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_ONLINESTAT_REQUEST", Value = 1119)]
        MSGID_WORLD_ONLINESTAT_REQUEST = 1119,
        [ProtoEnum(Name = @"MSGID_WORLD_ONLINESTAT_RESPONSE", Value = 1120)]
        MSGID_WORLD_ONLINESTAT_RESPONSE = 1120,
        /// <summary>
        /// The world CDK fetch at 1121 is separate from the zone CDK check at 1404 and use at 1406,
        /// which carry their own replies.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHCDK_REQUEST", Value = 1121)]
        MSGID_WORLD_FETCHCDK_REQUEST = 1121,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHCDK_RESPONSE", Value = 1122)]
        MSGID_WORLD_FETCHCDK_RESPONSE = 1122,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGIFTCDK_REQUEST", Value = 1123)]
        MSGID_WORLD_UPDATEGIFTCDK_REQUEST = 1123,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGIFTCDK_RESPONSE", Value = 1124)]
        MSGID_WORLD_UPDATEGIFTCDK_RESPONSE = 1124,
        /// <summary>
        /// The PVP list pair 1125 and 1126 is the last pairing before the offline fight data and
        /// chips pairs, and it keeps plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_PVPLIST_REQUEST", Value = 1125)]
        MSGID_WORLD_PVPLIST_REQUEST = 1125,
        [ProtoEnum(Name = @"MSGID_WORLD_PVPLIST_RESPONSE", Value = 1126)]
        MSGID_WORLD_PVPLIST_RESPONSE = 1126,
        /// <summary>
        /// The offline fight data pair 1127 and 1128 differs from the offline role fetch at 1490
        /// and the offline data update at 1494.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_OFFLINE_FIGHTDATA_REQUEST", Value = 1127)]
        MSGID_WORLD_OFFLINE_FIGHTDATA_REQUEST = 1127,
        [ProtoEnum(Name = @"MSGID_WORLD_OFFLINE_FIGHTDATA_RESPONSE", Value = 1128)]
        MSGID_WORLD_OFFLINE_FIGHTDATA_RESPONSE = 1128,
        /// <summary>
        /// Chips update 1129 and 1130 closes the part of the WORLD block in which every request
        /// still has a reply directly after it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATE_CHIPS_REQUEST", Value = 1129)]
        MSGID_WORLD_UPDATE_CHIPS_REQUEST = 1129,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATE_CHIPS_RESPONSE", Value = 1130)]
        MSGID_WORLD_UPDATE_CHIPS_RESPONSE = 1130,
        /// <summary>
        /// From here on, several WORLD requests have no response entry beside them (1131, 1134,
        /// 1135, 1138, 1141, 1144, 1147, 1150). The next number goes to another request, so no
        /// reply can be matched by adding one to these values.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATE_WORLDBOSS_REQUEST", Value = 1131)]
        MSGID_WORLD_UPDATE_WORLDBOSS_REQUEST = 1131,
        /// <summary>
        /// The fetch pair 1132 and 1133 is a normal plus-one pair placed between two unpaired
        /// requests, the update at 1131 and the clear at 1134.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCH_WORLDBOSS_REQUEST", Value = 1132)]
        MSGID_WORLD_FETCH_WORLDBOSS_REQUEST = 1132,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCH_WORLDBOSS_RESPONSE", Value = 1133)]
        MSGID_WORLD_FETCH_WORLDBOSS_RESPONSE = 1133,
        /// <summary>
        /// The clear request 1134 has no reply entry, and the next number, 1135, starts the chat
        /// update, so a reply cannot be found by adding one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CLEAR_WORLDBOSS_REQUEST", Value = 1134)]
        MSGID_WORLD_CLEAR_WORLDBOSS_REQUEST = 1134,
        /// <summary>
        /// Although the names drop the WORLD prefix, these entries continue the numbering of the
        /// WORLD block without a break. The prefix is part of the wire name only, not of the
        /// numeric range.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_UPDATE_WORLDCHAT_REQUEST", Value = 1135)]
        MSGID_UPDATE_WORLDCHAT_REQUEST = 1135,
        /// <summary>
        /// The chat fetch pair 1136 and 1137 is the only paired part of the chat entries. The
        /// update at 1135 stands alone.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FETCH_WORLDCHAT_REQUEST", Value = 1136)]
        MSGID_FETCH_WORLDCHAT_REQUEST = 1136,
        [ProtoEnum(Name = @"MSGID_FETCH_WORLDCHAT_RESPONSE", Value = 1137)]
        MSGID_FETCH_WORLDCHAT_RESPONSE = 1137,
        /// <summary>
        /// The update at 1138, the fetch pair at 1139 and 1140 and the clear at 1141 follow the
        /// same shape as the world boss entries at 1131 to 1134: unpaired update, paired fetch,
        /// unpaired clear.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_UPDATE_MASTERFIGHT_REQUEST", Value = 1138)]
        MSGID_UPDATE_MASTERFIGHT_REQUEST = 1138,
        [ProtoEnum(Name = @"MSGID_FETCH_MASTERFIGHT_REQUEST", Value = 1139)]
        MSGID_FETCH_MASTERFIGHT_REQUEST = 1139,
        [ProtoEnum(Name = @"MSGID_FETCH_MASTERFIGHT_RESPONSE", Value = 1140)]
        MSGID_FETCH_MASTERFIGHT_RESPONSE = 1140,
        [ProtoEnum(Name = @"MSGID_CLEAR_MASTERFIGHT_REQUEST", Value = 1141)]
        MSGID_CLEAR_MASTERFIGHT_REQUEST = 1141,
        /// <summary>
        /// Here the fetch pair 1142 and 1143 comes first and the unpaired update request follows at
        /// 1144, the opposite order from the blocks just above.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FETCH_WRESTCOMPOSE_REQUEST", Value = 1142)]
        MSGID_FETCH_WRESTCOMPOSE_REQUEST = 1142,
        [ProtoEnum(Name = @"MSGID_FETCH_WRESTCOMPOSE_RESPONSE", Value = 1143)]
        MSGID_FETCH_WRESTCOMPOSE_RESPONSE = 1143,
        [ProtoEnum(Name = @"MSGID_UPDATE_WRESTCOMPOSE_REQUEST", Value = 1144)]
        MSGID_UPDATE_WRESTCOMPOSE_REQUEST = 1144,
        /// <summary>
        /// Same shape again, a fetch pair at 1145 and 1146 and then an unpaired update at 1147.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FETCH_ALLTREASURE_REQUEST", Value = 1145)]
        MSGID_FETCH_ALLTREASURE_REQUEST = 1145,
        [ProtoEnum(Name = @"MSGID_FETCH_ALLTREASURE_RESPONSE", Value = 1146)]
        MSGID_FETCH_ALLTREASURE_RESPONSE = 1146,
        [ProtoEnum(Name = @"MSGID_UPDATE_ALLTREASURE_REQUEST", Value = 1147)]
        MSGID_UPDATE_ALLTREASURE_REQUEST = 1147,
        /// <summary>
        /// The player treasure fetch pair 1148 and 1149 is followed by the unpaired update at 1150,
        /// the last value before the jump to 1201.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FETCH_PLAYERTREASURE_REQUEST", Value = 1148)]
        MSGID_FETCH_PLAYERTREASURE_REQUEST = 1148,
        [ProtoEnum(Name = @"MSGID_FETCH_PLAYERTREASURE_RESPONSE", Value = 1149)]
        MSGID_FETCH_PLAYERTREASURE_RESPONSE = 1149,
        [ProtoEnum(Name = @"MSGID_UPDATE_PLAYERTREASURE_REQUEST", Value = 1150)]
        MSGID_UPDATE_PLAYERTREASURE_REQUEST = 1150,


        /// <summary>
        /// This is the only entry numbered between 1151 and 1209. It also uses the UPDATA spelling.
        /// The Name string must match the peer exactly, so the spelling has to stay as it is.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_RANK_UPDATAPVP_NOTIFY", Value = 1201)]
        MSGID_RANK_UPDATAPVP_NOTIFY = 1201,


        /// <summary>
        /// The CENTER messages occupy 1210 to 1218. The heartbeat at 1218 has neither a REQUEST nor
        /// a RESPONSE suffix, so one identifier serves both directions.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_CREATEROOM_REQUEST", Value = 1210)]
        MSGID_CENTER_CREATEROOM_REQUEST = 1210,
        /// <summary>
        /// Room creation reply 1211. The CENTER block mixes pairs and notifies, and 1212 directly
        /// after it is a notify, not another reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_CREATEROOM_RESPONSE", Value = 1211)]
        MSGID_CENTER_CREATEROOM_RESPONSE = 1211,
        /// <summary>
        /// Enter room is a notify at 1212 with no request of its own.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_ENTERROOM_NOTIFY", Value = 1212)]
        MSGID_CENTER_ENTERROOM_NOTIFY = 1212,
        /// <summary>
        /// This entry sits in the CENTER range but carries a different prefix and its own spelling.
        /// Its number, not its name, decides which handler receives it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CHENGE_FIGHTVALUE_NOTIFY", Value = 1213)]
        MSGID_CHENGE_FIGHTVALUE_NOTIFY = 1213,
        /// <summary>
        /// The CENTER search pair 1214 and 1215 is not the zone search pair at 2018 and 2019. The
        /// aliases MSG_ID_TREASURE_SEARCH, SEARCHTREASURE_S2C, SI_TREASURE_RECORD_INFO_LIST and
        /// ZONE_SEARCH_TREASURE_RESPONSE equal 2019, so none of them reaches 1215.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_SEARCHTREASURE_REQUEST", Value = 1214)]
        MSGID_CENTER_SEARCHTREASURE_REQUEST = 1214,
        [ProtoEnum(Name = @"MSGID_CENTER_SEARCHTREASURE_RESPONSE", Value = 1215)]
        MSGID_CENTER_SEARCHTREASURE_RESPONSE = 1215,
        /// <summary>
        /// Two adjacent notifies, 1216 and 1217, use the same words in swapped order. They are
        /// separate numbers, and the zone notify with the same name as 1216 is 2027.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_BEROBTREASURE_NOTIFY", Value = 1216)]
        MSGID_CENTER_BEROBTREASURE_NOTIFY = 1216,
        [ProtoEnum(Name = @"MSGID_CENTER_TREASUREBEROB_NOTIFY", Value = 1217)]
        MSGID_CENTER_TREASUREBEROB_NOTIFY = 1217,
        /// <summary>
        /// The heartbeat shares the CENTER range but has no request or reply variant, unlike the
        /// zone heartbeat pair further on.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_CENTER_HEARTBEAT", Value = 1218)]
        MSGID_CENTER_HEARTBEAT = 1218,

        /// <summary>
        /// The ZONE range starts at 1300. It is interleaved later with WORLD, REGAUTH, GM and MAIL
        /// entries, so the prefix alone does not tell where a number lies.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGOUT_NOTIFY", Value = 1300)]
        MSGID_ZONE_LOGOUT_NOTIFY = 1300,
        /// <summary>
        /// Friend info 1301 and 1302 is the first pair of the ZONE range; 1300 before it is a lone
        /// notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDINFO_REQUEST", Value = 1301)]
        MSGID_ZONE_FRIENDINFO_REQUEST = 1301,
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDINFO_RESPONSE", Value = 1302)]
        MSGID_ZONE_FRIENDINFO_RESPONSE = 1302,
        /// <summary>
        /// Zone login request 1303. Its replies are spread over 1304 and 1537, with login notifies
        /// at 2082 to 2084 and a follow-up request at 2085, as the notes further down describe.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINSERVER_REQUEST", Value = 1303)]
        MSGID_ZONE_LOGINSERVER_REQUEST = 1303,
        /// <summary>
        /// Reply 1304 is also reachable as ID_CS_SC_INIT_OVER, RELOGIN_BASE_DATA,
        /// Zone_LoginServer_Response, ZONE_LOGIN_S2C and Zone_ZoneLogin_Response. All of these are
        /// the same number, so a callback under any of them fires on this reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINSERVER_RESPONSE", Value = 1304)]
        MSGID_ZONE_LOGINSERVER_RESPONSE = 1304,
        /// <summary>
        /// The online role count request at 1305 has no reply entry; the next number, 1306, opens
        /// the game master pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ONLINEROLENUM_REQUEST", Value = 1305)]
        MSGID_ZONE_ONLINEROLENUM_REQUEST = 1305,
        [ProtoEnum(Name = @"MSGID_ZONE_GAMEMASTER_REQUEST", Value = 1306)]
        MSGID_ZONE_GAMEMASTER_REQUEST = 1306,
        [ProtoEnum(Name = @"MSGID_ZONE_GAMEMASTER_RESPONSE", Value = 1307)]
        MSGID_ZONE_GAMEMASTER_RESPONSE = 1307,
        /// <summary>
        /// The PVE finish pair at 1308 and 1309 is numbered below the start pair at 1310 and 1311,
        /// so numeric order is not the order of play.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVEFINFIGHT_REQUEST", Value = 1308)]
        MSGID_ZONE_PVEFINFIGHT_REQUEST = 1308,
        /// <summary>
        /// Finish reply 1309 is also the alias E_ZONE_PVP_NTF_DIRECT_DEFEND, which maps a PVP-named
        /// callback onto this PVE value.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVEFINFIGHT_RESPONSE", Value = 1309)]
        MSGID_ZONE_PVEFINFIGHT_RESPONSE = 1309,
        [ProtoEnum(Name = @"MSGID_ZONE_PVESTARTFIGHT_REQUEST", Value = 1310)]
        MSGID_ZONE_PVESTARTFIGHT_REQUEST = 1310,
        /// <summary>
        /// Start reply 1311 is the value of the alias CHALL_PVE_START_RESP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVESTARTFIGHT_RESPONSE", Value = 1311)]
        MSGID_ZONE_PVESTARTFIGHT_RESPONSE = 1311,
        /// <summary>
        /// Resource change is a notify with no request. MSGID_SC_SyncResource,
        /// MSG_ID_RESOURCE_AMOUNT_CHANGE_NOTICE, MSG_RES_QM_FIGHT_PRIZE and USE_PVE_TOKEN_C2GW_REQ
        /// all equal 1312, so each of those names, whatever its suffix, resolves to this notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RESOURCECHANGE_NOTIFY", Value = 1312)]
        MSGID_ZONE_RESOURCECHANGE_NOTIFY = 1312,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADEEQUIP_REQUEST", Value = 1313)]
        MSGID_ZONE_UPGRADEEQUIP_REQUEST = 1313,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADEEQUIP_RESPONSE", Value = 1314)]
        MSGID_ZONE_UPGRADEEQUIP_RESPONSE = 1314,
        /// <summary>
        /// The kill monster pair 1315 and 1316 is plain request then reply, like the equipment
        /// upgrade pair before it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVEKILLMONSTER_REQUEST", Value = 1315)]
        MSGID_ZONE_PVEKILLMONSTER_REQUEST = 1315,
        [ProtoEnum(Name = @"MSGID_ZONE_PVEKILLMONSTER_RESPONSE", Value = 1316)]
        MSGID_ZONE_PVEKILLMONSTER_RESPONSE = 1316,
        [ProtoEnum(Name = @"MSGID_ZONE_HEROEQUIPOPERA_REQUEST", Value = 1317)]
        MSGID_ZONE_HEROEQUIPOPERA_REQUEST = 1317,
        /// <summary>
        /// Hero equipment reply 1318 is the value of the alias tagMsgID_PlayerEquip_Change_Ntf.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HEROEQUIPOPERA_RESPONSE", Value = 1318)]
        MSGID_ZONE_HEROEQUIPOPERA_RESPONSE = 1318,
        [ProtoEnum(Name = @"MSGID_ZONE_HEROEMPLOY_REQUEST", Value = 1319)]
        MSGID_ZONE_HEROEMPLOY_REQUEST = 1319,
        [ProtoEnum(Name = @"MSGID_ZONE_HEROEMPLOY_RESPONSE", Value = 1320)]
        MSGID_ZONE_HEROEMPLOY_RESPONSE = 1320,
        [ProtoEnum(Name = @"MSGID_ZONE_SETFIGHTFORM_REQUEST", Value = 1321)]
        MSGID_ZONE_SETFIGHTFORM_REQUEST = 1321,
        /// <summary>
        /// Fight form reply 1322 has more aliases than any other value here, among them
        /// C2S_EQUIP_FIGHT, DATA_UPDATE, SRES_FIGHT_FORMATION, TEAM_ADJUST_S2C and
        /// _ID_SC_CHANGE_QUALIFYING_TEAM_RESULT. All of them are this one key, and it is a
        /// different value from the attack form reply at 1866.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SETFIGHTFORM_RESPONSE", Value = 1322)]
        MSGID_ZONE_SETFIGHTFORM_RESPONSE = 1322,
        [ProtoEnum(Name = @"MSGID_ZONE_SELLUSERITEM_REQUEST", Value = 1323)]
        MSGID_ZONE_SELLUSERITEM_REQUEST = 1323,
        /// <summary>
        /// Sell reply 1324 is also EC_SELL_SHOP_ITEM_CHANGE, ID_GC_SELL_ITEM_RET and
        /// MSG_SELL_ITEM_ACK.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SELLUSERITEM_RESPONSE", Value = 1324)]
        MSGID_ZONE_SELLUSERITEM_RESPONSE = 1324,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADESKILL_REQUEST", Value = 1325)]
        MSGID_ZONE_UPGRADESKILL_REQUEST = 1325,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADESKILL_RESPONSE", Value = 1326)]
        MSGID_ZONE_UPGRADESKILL_RESPONSE = 1326,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPHEROSKILL_REQUEST", Value = 1327)]
        MSGID_ZONE_EQUIPHEROSKILL_REQUEST = 1327,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPHEROSKILL_RESPONSE", Value = 1328)]
        MSGID_ZONE_EQUIPHEROSKILL_RESPONSE = 1328,
        /// <summary>
        /// The revival pair 1329 and 1330 is distinct from the revive pair 1427 and 1428. The alias
        /// Protocol_ReviveHero_Response equals 1428, not 1330.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REVIVALHERO_REQUEST", Value = 1329)]
        MSGID_ZONE_REVIVALHERO_REQUEST = 1329,
        [ProtoEnum(Name = @"MSGID_ZONE_REVIVALHERO_RESPONSE", Value = 1330)]
        MSGID_ZONE_REVIVALHERO_RESPONSE = 1330,
        /// <summary>
        /// New equipment is a notify at 1331, placed between the revival and lottery pairs.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_NEWREPEQUIP_NOTIFY", Value = 1331)]
        MSGID_ZONE_NEWREPEQUIP_NOTIFY = 1331,
        [ProtoEnum(Name = @"MSGID_ZONE_MARKETLOTTERY_REQUEST", Value = 1332)]
        MSGID_ZONE_MARKETLOTTERY_REQUEST = 1332,
        [ProtoEnum(Name = @"MSGID_ZONE_MARKETLOTTERY_RESPONSE", Value = 1333)]
        MSGID_ZONE_MARKETLOTTERY_RESPONSE = 1333,
        /// <summary>
        /// Lottery recover is a notify at 1334 directly after the lottery pair 1332 and 1333; a
        /// lottery reply handler does not see it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOTTERYRECOVER_NOTIFY", Value = 1334)]
        MSGID_ZONE_LOTTERYRECOVER_NOTIFY = 1334,
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBEGINNER_REQUEST", Value = 1335)]
        MSGID_ZONE_UPDATEBEGINNER_REQUEST = 1335,
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBEGINNER_RESPONSE", Value = 1336)]
        MSGID_ZONE_UPDATEBEGINNER_RESPONSE = 1336,
        /// <summary>
        /// The props notify 1337 sits between the beginner update pair and the star upgrade pair,
        /// so the pairs around it are not contiguous.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_NEWREPPROPS_NOTIFY", Value = 1337)]
        MSGID_ZONE_NEWREPPROPS_NOTIFY = 1337,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADESTAR_REQUEST", Value = 1338)]
        MSGID_ZONE_UPGRADESTAR_REQUEST = 1338,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADESTAR_RESPONSE", Value = 1339)]
        MSGID_ZONE_UPGRADESTAR_RESPONSE = 1339,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADEQUALITY_REQUEST", Value = 1340)]
        MSGID_ZONE_UPGRADEQUALITY_REQUEST = 1340,
        [ProtoEnum(Name = @"MSGID_ZONE_UPGRADEQUALITY_RESPONSE", Value = 1341)]
        MSGID_ZONE_UPGRADEQUALITY_RESPONSE = 1341,
        [ProtoEnum(Name = @"MSGID_ZONE_ADDREPBLOCK_REQUEST", Value = 1342)]
        MSGID_ZONE_ADDREPBLOCK_REQUEST = 1342,
        /// <summary>
        /// Block add reply 1343 is named by EC_BAG_FINAL_NUM_RESULT, MSG_BAG_CELL_ADD_ACK and
        /// ZONE_HERO_ADD_RESPONSE at the end of the enum.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ADDREPBLOCK_RESPONSE", Value = 1343)]
        MSGID_ZONE_ADDREPBLOCK_RESPONSE = 1343,
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTSOUL_REQUEST", Value = 1344)]
        MSGID_ZONE_EXTRACTSOUL_REQUEST = 1344,
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTSOUL_RESPONSE", Value = 1345)]
        MSGID_ZONE_EXTRACTSOUL_RESPONSE = 1345,
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGESOUL_REQUEST", Value = 1346)]
        MSGID_ZONE_EXCHANGESOUL_REQUEST = 1346,
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGESOUL_RESPONSE", Value = 1347)]
        MSGID_ZONE_EXCHANGESOUL_RESPONSE = 1347,
        /// <summary>
        /// The hero exchange pair 1348 and 1349 follows the two soul pairs at 1344 to 1347, all in
        /// plus-one order.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGEHERO_REQUEST", Value = 1348)]
        MSGID_ZONE_EXCHANGEHERO_REQUEST = 1348,
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGEHERO_RESPONSE", Value = 1349)]
        MSGID_ZONE_EXCHANGEHERO_RESPONSE = 1349,
        [ProtoEnum(Name = @"MSGID_ZONE_REFINEGOLD_REQUEST", Value = 1350)]
        MSGID_ZONE_REFINEGOLD_REQUEST = 1350,
        /// <summary>
        /// Refine gold reply 1351 is the value of ProtocolRefineGoldRsp. The notify at 1352 has no
        /// alias.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REFINEGOLD_RESPONSE", Value = 1351)]
        MSGID_ZONE_REFINEGOLD_RESPONSE = 1351,
        /// <summary>
        /// A REQUEST, RESPONSE and NOTIFY can share a feature name, as with refining gold at 1350
        /// to 1352. The NOTIFY is a separate identifier, so a handler for the response does not
        /// receive it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REFINEGOLD_NOTIFY", Value = 1352)]
        MSGID_ZONE_REFINEGOLD_NOTIFY = 1352,
        [ProtoEnum(Name = @"MSGID_ZONE_FOSTERHERO_REQUEST", Value = 1353)]
        MSGID_ZONE_FOSTERHERO_REQUEST = 1353,
        /// <summary>
        /// Foster reply 1354 is also SC_SOLDIER_CHANGE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FOSTERHERO_RESPONSE", Value = 1354)]
        MSGID_ZONE_FOSTERHERO_RESPONSE = 1354,
        [ProtoEnum(Name = @"MSGID_ZONE_STEPHERO_REQUEST", Value = 1355)]
        MSGID_ZONE_STEPHERO_REQUEST = 1355,
        /// <summary>
        /// Step reply 1356 is also HERO_DEGREE_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_STEPHERO_RESPONSE", Value = 1356)]
        MSGID_ZONE_STEPHERO_RESPONSE = 1356,
        [ProtoEnum(Name = @"MSGID_ZONE_SMRITIHERO_REQUEST", Value = 1357)]
        MSGID_ZONE_SMRITIHERO_REQUEST = 1357,
        [ProtoEnum(Name = @"MSGID_ZONE_SMRITIHERO_RESPONSE", Value = 1358)]
        MSGID_ZONE_SMRITIHERO_RESPONSE = 1358,
        /// <summary>
        /// Item update is a notify at 1359. BAG_GOODS_LIST_GW, CS_REQ_ADD_ITEM_RESOURCE and
        /// SC_NTF_PROP_CHANG all equal 1359.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEITEM_NOTIFY", Value = 1359)]
        MSGID_ZONE_UPDATEITEM_NOTIFY = 1359,
        [ProtoEnum(Name = @"MSGID_ZONE_MINEQUALITYUP_REQUEST", Value = 1360)]
        MSGID_ZONE_MINEQUALITYUP_REQUEST = 1360,
        [ProtoEnum(Name = @"MSGID_ZONE_MINEQUALITYUP_RESPONSE", Value = 1361)]
        MSGID_ZONE_MINEQUALITYUP_RESPONSE = 1361,
        [ProtoEnum(Name = @"MSGID_ZONE_UNLOCKMINE_REQUEST", Value = 1362)]
        MSGID_ZONE_UNLOCKMINE_REQUEST = 1362,
        [ProtoEnum(Name = @"MSGID_ZONE_UNLOCKMINE_RESPONSE", Value = 1363)]
        MSGID_ZONE_UNLOCKMINE_RESPONSE = 1363,
        [ProtoEnum(Name = @"MSGID_ZONE_GAINGOLDFROMMINE_REQUEST", Value = 1364)]
        MSGID_ZONE_GAINGOLDFROMMINE_REQUEST = 1364,
        [ProtoEnum(Name = @"MSGID_ZONE_GAINGOLDFROMMINE_RESPONSE", Value = 1365)]
        MSGID_ZONE_GAINGOLDFROMMINE_RESPONSE = 1365,
        [ProtoEnum(Name = @"MSGID_ZONE_SPEEDUPMINE_REQUEST", Value = 1366)]
        MSGID_ZONE_SPEEDUPMINE_REQUEST = 1366,
        [ProtoEnum(Name = @"MSGID_ZONE_SPEEDUPMINE_RESPONSE", Value = 1367)]
        MSGID_ZONE_SPEEDUPMINE_RESPONSE = 1367,
        /// <summary>
        /// Mine craft notify 1368 follows four mine pairs from 1360 to 1367.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MINECRAFT_NOTIFY", Value = 1368)]
        MSGID_ZONE_MINECRAFT_NOTIFY = 1368,
        [ProtoEnum(Name = @"MSGID_ZONE_BUYENERGY_REQUEST", Value = 1369)]
        MSGID_ZONE_BUYENERGY_REQUEST = 1369,
        [ProtoEnum(Name = @"MSGID_ZONE_BUYENERGY_RESPONSE", Value = 1370)]
        MSGID_ZONE_BUYENERGY_RESPONSE = 1370,
        /// <summary>
        /// Energy purchase count notify 1371 comes right after the energy purchase pair 1369 and
        /// 1370.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBUYENERGYTIMES_NOTIFY", Value = 1371)]
        MSGID_ZONE_UPDATEBUYENERGYTIMES_NOTIFY = 1371,
        [ProtoEnum(Name = @"MSGID_ZONE_RESETPVE_REQUEST", Value = 1372)]
        MSGID_ZONE_RESETPVE_REQUEST = 1372,
        /// <summary>
        /// PVE reset reply 1373 is the value of the alias PveReset.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RESETPVE_RESPONSE", Value = 1373)]
        MSGID_ZONE_RESETPVE_RESPONSE = 1373,
        [ProtoEnum(Name = @"MSGID_ZONE_GETSTARREWARD_REQUEST", Value = 1374)]
        MSGID_ZONE_GETSTARREWARD_REQUEST = 1374,
        [ProtoEnum(Name = @"MSGID_ZONE_GETSTARREWARD_RESPONSE", Value = 1375)]
        MSGID_ZONE_GETSTARREWARD_RESPONSE = 1375,
        /// <summary>
        /// Daily refresh 1376 and drop reward 1377 are two notifies in a row, with no request
        /// between them.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_DAILYFRESH_NOTIFY", Value = 1376)]
        MSGID_ZONE_DAILYFRESH_NOTIFY = 1376,
        [ProtoEnum(Name = @"MSGID_ZONE_DROPREWARD_NOTIFY", Value = 1377)]
        MSGID_ZONE_DROPREWARD_NOTIFY = 1377,
        /// <summary>
        /// Energy refresh notify 1378, alias _ID_SC_GETENERGY_NOTIFY, is distinct from the energy
        /// reply 1380, which ID_SC_TOD_GET_ENERGY and _ID_SC_GETENERGY_RESP point to.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETENERGYFRESH_NOTIFY", Value = 1378)]
        MSGID_ZONE_GETENERGYFRESH_NOTIFY = 1378,
        [ProtoEnum(Name = @"MSGID_ZONE_GETENERGY_REQUEST", Value = 1379)]
        MSGID_ZONE_GETENERGY_REQUEST = 1379,
        [ProtoEnum(Name = @"MSGID_ZONE_GETENERGY_RESPONSE", Value = 1380)]
        MSGID_ZONE_GETENERGY_RESPONSE = 1380,
        [ProtoEnum(Name = @"MSGID_ZONE_GETREWARD_REQUEST", Value = 1381)]
        MSGID_ZONE_GETREWARD_REQUEST = 1381,
        /// <summary>
        /// Reward reply 1382 is named by GetMissionReward, GET_REWARD_RESULT,
        /// HTTP_MSG_GET_BIG_LEVEL_ALL_INFO_V1, ID_GC_GET_REWARD_ACK, ID_SC_MONEYCARD_FETCH,
        /// PTO_S2C_REWARDBOX_ECONOMY_GET_RES, RESP_GET_REWARD and ZONE_GET_REWARD_RESPONSE.
        /// Callbacks under all of them share one key.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETREWARD_RESPONSE", Value = 1382)]
        MSGID_ZONE_GETREWARD_RESPONSE = 1382,
        /// <summary>
        /// Hero notify 1383 precedes the feedback request at 1384, whose reply is far below.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HERO_NOTIFY", Value = 1383)]
        MSGID_ZONE_HERO_NOTIFY = 1383,
        /// <summary>
        /// The feedback request is 1384, but its response is 1397, much further on, not 1385. 1385
        /// belongs to the compose request, so a "request plus one" lookup would pick up the wrong
        /// message here.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FEEDBACK_REQUEST", Value = 1384)]
        MSGID_ZONE_FEEDBACK_REQUEST = 1384,
        [ProtoEnum(Name = @"MSGID_ZONE_COMPOSE_REQUEST", Value = 1385)]
        MSGID_ZONE_COMPOSE_REQUEST = 1385,
        /// <summary>
        /// Compose reply 1386 is also ACC_COMPOSE_RSP, CS_REQ_COST_FRAG_UPDATE_LEVEL,
        /// EQUIP_COMPOSE_RSP, ITEM_COMPOSE_RSP, MsgID_Item_Compose_SC, PACK_CHANGE_RESPONSE,
        /// QMSG_ID_ConverseProp and RECHARGE_RESPONSE. The separate compose reply at 1817 is
        /// reached through CS_REQ_COST_FRAG_INIMT_UPDATE_LEVEL.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_COMPOSE_RESPONSE", Value = 1386)]
        MSGID_ZONE_COMPOSE_RESPONSE = 1386,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPSTRENGTHEN_REQUEST", Value = 1387)]
        MSGID_ZONE_EQUIPSTRENGTHEN_REQUEST = 1387,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPSTRENGTHEN_RESPONSE", Value = 1388)]
        MSGID_ZONE_EQUIPSTRENGTHEN_RESPONSE = 1388,
        /// <summary>
        /// Equipment refine pair 1389 and 1390. The later refine pair 1843 and 1844 is another
        /// identifier; only the later reply has aliases.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPREFINE_REQUEST", Value = 1389)]
        MSGID_ZONE_EQUIPREFINE_REQUEST = 1389,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPREFINE_RESPONSE", Value = 1390)]
        MSGID_ZONE_EQUIPREFINE_RESPONSE = 1390,
        /// <summary>
        /// Apply and drop refine pairs run 1391 to 1394 in plus-one order.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_APPLYEQUIPREFINE_REQUEST", Value = 1391)]
        MSGID_ZONE_APPLYEQUIPREFINE_REQUEST = 1391,
        [ProtoEnum(Name = @"MSGID_ZONE_APPLYEQUIPREFINE_RESPONSE", Value = 1392)]
        MSGID_ZONE_APPLYEQUIPREFINE_RESPONSE = 1392,
        [ProtoEnum(Name = @"MSGID_ZONE_DROPEQUIPREFINE_REQUEST", Value = 1393)]
        MSGID_ZONE_DROPEQUIPREFINE_REQUEST = 1393,
        [ProtoEnum(Name = @"MSGID_ZONE_DROPEQUIPREFINE_RESPONSE", Value = 1394)]
        MSGID_ZONE_DROPEQUIPREFINE_RESPONSE = 1394,
        /// <summary>
        /// Decompose pair 1395 and 1396, after which 1397 answers the feedback request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPDECOMPOSE_REQUEST", Value = 1395)]
        MSGID_ZONE_EQUIPDECOMPOSE_REQUEST = 1395,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPDECOMPOSE_RESPONSE", Value = 1396)]
        MSGID_ZONE_EQUIPDECOMPOSE_RESPONSE = 1396,
        /// <summary>
        /// This is the reply to the feedback request at 1384. It is placed here in numeric order,
        /// away from its request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FEEDBACK_RESPONSE", Value = 1397)]
        MSGID_ZONE_FEEDBACK_RESPONSE = 1397,
        [ProtoEnum(Name = @"MSGID_ZONE_USEITEM_REQUEST", Value = 1398)]
        MSGID_ZONE_USEITEM_REQUEST = 1398,
        /// <summary>
        /// Use item reply 1399 is named by ID_GC_USE_ITEM_RET, QMSG_ID_CombineProp,
        /// USE_TOOL_C2GW_REQ and ZONE_USEITEM_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_USEITEM_RESPONSE", Value = 1399)]
        MSGID_ZONE_USEITEM_RESPONSE = 1399,
        /// <summary>
        /// The zone heartbeat is a separate request and response pair, distinct from the center
        /// heartbeat at 1218. The two must not be confused when checking whether a connection is
        /// still alive.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HEARTBEAT_REQUEST", Value = 1400)]
        MSGID_ZONE_HEARTBEAT_REQUEST = 1400,
        /// <summary>
        /// Zone heartbeat reply 1401 directly follows its request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HEARTBEAT_RESPONSE", Value = 1401)]
        MSGID_ZONE_HEARTBEAT_RESPONSE = 1401,
        [ProtoEnum(Name = @"MSGID_ZONE_MALLBUYITEM_REQUEST", Value = 1402)]
        MSGID_ZONE_MALLBUYITEM_REQUEST = 1402,
        /// <summary>
        /// Mall purchase reply 1403 is the value of BUY_GOODS_C2GW_REQ and CALL_BAG_ITEM_STORE_GW.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MALLBUYITEM_RESPONSE", Value = 1403)]
        MSGID_ZONE_MALLBUYITEM_RESPONSE = 1403,
        [ProtoEnum(Name = @"MSGID_ZONE_CHECKGIFTCDK_REQUEST", Value = 1404)]
        MSGID_ZONE_CHECKGIFTCDK_REQUEST = 1404,
        /// <summary>
        /// The CDK check pair 1404 and 1405 is followed by the CDK use pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHECKGIFTCDK_RESPONSE", Value = 1405)]
        MSGID_ZONE_CHECKGIFTCDK_RESPONSE = 1405,
        [ProtoEnum(Name = @"MSGID_ZONE_USEGIFTCDK_REQUEST", Value = 1406)]
        MSGID_ZONE_USEGIFTCDK_REQUEST = 1406,
        /// <summary>
        /// CDK use reply 1407 is the value of CdkGiftPack.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_USEGIFTCDK_RESPONSE", Value = 1407)]
        MSGID_ZONE_USEGIFTCDK_RESPONSE = 1407,
        [ProtoEnum(Name = @"MSGID_ZONE_SWEEPCROSS_REQUEST", Value = 1408)]
        MSGID_ZONE_SWEEPCROSS_REQUEST = 1408,
        /// <summary>
        /// Sweep reply 1409 is named by MsgID_Pve_MopUp_SC, PveMopUpSucceed and PVE_MOP_UP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SWEEPCROSS_RESPONSE", Value = 1409)]
        MSGID_ZONE_SWEEPCROSS_RESPONSE = 1409,
        [ProtoEnum(Name = @"MSGID_ZONE_RESETSWEEPCD_REQUEST", Value = 1410)]
        MSGID_ZONE_RESETSWEEPCD_REQUEST = 1410,
        [ProtoEnum(Name = @"MSGID_ZONE_RESETSWEEPCD_RESPONSE", Value = 1411)]
        MSGID_ZONE_RESETSWEEPCD_RESPONSE = 1411,
        /// <summary>
        /// The guide step pair 1412 and 1413 keeps plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEFUNGUIDESTEP_REQUEST", Value = 1412)]
        MSGID_ZONE_UPDATEFUNGUIDESTEP_REQUEST = 1412,
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEFUNGUIDESTEP_RESPONSE", Value = 1413)]
        MSGID_ZONE_UPDATEFUNGUIDESTEP_RESPONSE = 1413,
        /// <summary>
        /// Daily purchase clear is a notify at 1414 with no request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARITEMDAILYBUY_NOTIFY", Value = 1414)]
        MSGID_ZONE_CLEARITEMDAILYBUY_NOTIFY = 1414,
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_BUYITEM_REQUEST", Value = 1415)]
        MSGID_ZONE_MYSSHOP_BUYITEM_REQUEST = 1415,
        /// <summary>
        /// Shop purchase reply 1416 is the value of Zone_MysShopBuyItem_ResponseID.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_BUYITEM_RESPONSE", Value = 1416)]
        MSGID_ZONE_MYSSHOP_BUYITEM_RESPONSE = 1416,
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_UPDATE_REQUEST", Value = 1417)]
        MSGID_ZONE_MYSSHOP_UPDATE_REQUEST = 1417,
        /// <summary>
        /// Shop update reply 1418 is Zone_MysShopRefresh_ResponseID. It differs from the notify at
        /// 1419 that follows.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_UPDATE_RESPONSE", Value = 1418)]
        MSGID_ZONE_MYSSHOP_UPDATE_RESPONSE = 1418,
        /// <summary>
        /// Shop update notify 1419, alias Zone_MysShopUpdateInfoNotifyID, and the free-times notify
        /// 1420, alias Zone_MysShopUpdateCountNotifyID, are two separate keys.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_UPDATE_NOTIFY", Value = 1419)]
        MSGID_ZONE_MYSSHOP_UPDATE_NOTIFY = 1419,
        [ProtoEnum(Name = @"MSGID_ZONE_MYSSHOP_UPDATE_FREETIMES_NOTIFY", Value = 1420)]
        MSGID_ZONE_MYSSHOP_UPDATE_FREETIMES_NOTIFY = 1420,
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTHERO_REQUEST", Value = 1421)]
        MSGID_ZONE_EXTRACTHERO_REQUEST = 1421,
        /// <summary>
        /// Extract reply 1422 is the value of GCPokerExtract.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTHERO_RESPONSE", Value = 1422)]
        MSGID_ZONE_EXTRACTHERO_RESPONSE = 1422,
        /// <summary>
        /// Hero removal is the notify 1423; the alias ZONE_HERO_DELETE_RESPONSE equals 1423, so
        /// that name reaches a notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_DELHERO_NOTIFY", Value = 1423)]
        MSGID_ZONE_DELHERO_NOTIFY = 1423,
        /// <summary>
        /// Hero addition notify 1424 is also ZONE_ADDHERO_NOTIFY, which differs from this name only
        /// by the MSGID_ prefix.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ADDHERO_NOTIFY", Value = 1424)]
        MSGID_ZONE_ADDHERO_NOTIFY = 1424,
        [ProtoEnum(Name = @"MSGID_ZONE_HERODECOMPOSE_REQUEST", Value = 1425)]
        MSGID_ZONE_HERODECOMPOSE_REQUEST = 1425,
        [ProtoEnum(Name = @"MSGID_ZONE_HERODECOMPOSE_RESPONSE", Value = 1426)]
        MSGID_ZONE_HERODECOMPOSE_RESPONSE = 1426,
        [ProtoEnum(Name = @"MSGID_ZONE_REVIVEHERO_REQUEST", Value = 1427)]
        MSGID_ZONE_REVIVEHERO_REQUEST = 1427,
        [ProtoEnum(Name = @"MSGID_ZONE_REVIVEHERO_RESPONSE", Value = 1428)]
        MSGID_ZONE_REVIVEHERO_RESPONSE = 1428,
        [ProtoEnum(Name = @"MSGID_ZONE_RESDECOMPOSE_REQUEST", Value = 1429)]
        MSGID_ZONE_RESDECOMPOSE_REQUEST = 1429,
        /// <summary>
        /// Resource decompose reply 1430 is the value of RESP_DECOMPOSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RESDECOMPOSE_RESPONSE", Value = 1430)]
        MSGID_ZONE_RESDECOMPOSE_RESPONSE = 1430,
        /// <summary>
        /// 1431 to 1439 mix GMACCOUNT, FETCHROLE_GM and REGAUTH names inside the ZONE numbering.
        /// The FETCHROLE_GM request at 1433 has no response of its own, because 1434 is already a
        /// REGAUTH request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_GMACCOUNT_LOGIN_REQUEST", Value = 1431)]
        MSGID_GMACCOUNT_LOGIN_REQUEST = 1431,
        /// <summary>
        /// GM login reply 1432 directly follows its request; the GM fetch at 1433 does not.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_GMACCOUNT_LOGIN_RESPONSE", Value = 1432)]
        MSGID_GMACCOUNT_LOGIN_RESPONSE = 1432,
        [ProtoEnum(Name = @"MSGID_FETCHROLE_GM_REQUEST", Value = 1433)]
        MSGID_FETCHROLE_GM_REQUEST = 1433,
        [ProtoEnum(Name = @"MSGID_REGAUTH_ADDGM_REQUEST", Value = 1434)]
        MSGID_REGAUTH_ADDGM_REQUEST = 1434,
        /// <summary>
        /// The add, delete and ATL GM pairs from 1434 to 1439 return to plus-one order after the
        /// lone request at 1433.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_ADDGM_RESPONSE", Value = 1435)]
        MSGID_REGAUTH_ADDGM_RESPONSE = 1435,
        [ProtoEnum(Name = @"MSGID_REGAUTH_DELGM_REQUEST", Value = 1436)]
        MSGID_REGAUTH_DELGM_REQUEST = 1436,
        [ProtoEnum(Name = @"MSGID_REGAUTH_DELGM_RESPONSE", Value = 1437)]
        MSGID_REGAUTH_DELGM_RESPONSE = 1437,
        [ProtoEnum(Name = @"MSGID_REGAUTH_ATLGM_REQUEST", Value = 1438)]
        MSGID_REGAUTH_ATLGM_REQUEST = 1438,
        [ProtoEnum(Name = @"MSGID_REGAUTH_ATLGM_RESPONSE", Value = 1439)]
        MSGID_REGAUTH_ATLGM_RESPONSE = 1439,
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPREBORN_REQUEST", Value = 1440)]
        MSGID_ZONE_EQUIPREBORN_REQUEST = 1440,
        /// <summary>
        /// Equipment reborn reply 1441 is Protocol_Equip_Reborn_Response, separate from the trinket
        /// reborn reply at 1503.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EQUIPREBORN_RESPONSE", Value = 1441)]
        MSGID_ZONE_EQUIPREBORN_RESPONSE = 1441,
        [ProtoEnum(Name = @"MSGID_ZONE_SETLITTLEBUDDY_REQUEST", Value = 1442)]
        MSGID_ZONE_SETLITTLEBUDDY_REQUEST = 1442,
        /// <summary>
        /// Buddy reply 1443 is the value of C2S_CHANGE_FRIEND.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SETLITTLEBUDDY_RESPONSE", Value = 1443)]
        MSGID_ZONE_SETLITTLEBUDDY_RESPONSE = 1443,
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHFIGHTLIST_REQUEST", Value = 1444)]
        MSGID_ZONE_FRESHFIGHTLIST_REQUEST = 1444,
        /// <summary>
        /// Fight list refresh reply 1445 is also FIGHT_S2C.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHFIGHTLIST_RESPONSE", Value = 1445)]
        MSGID_ZONE_FRESHFIGHTLIST_RESPONSE = 1445,
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTBASEDATA_REQUEST", Value = 1446)]
        MSGID_ZONE_FIGHTBASEDATA_REQUEST = 1446,
        /// <summary>
        /// Fight base data reply 1447 is named by ARENA_RANK_LIST_RESPONSE, MSG_RES_PVP_PLAYER_INFO
        /// and SC_MSG_ARENA_ORDER.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTBASEDATA_RESPONSE", Value = 1447)]
        MSGID_ZONE_FIGHTBASEDATA_RESPONSE = 1447,
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTSOMEONE_REQUEST", Value = 1448)]
        MSGID_ZONE_FIGHTSOMEONE_REQUEST = 1448,
        /// <summary>
        /// Fight reply 1449 is the value of Zone_Room_Info_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTSOMEONE_RESPONSE", Value = 1449)]
        MSGID_ZONE_FIGHTSOMEONE_RESPONSE = 1449,
        [ProtoEnum(Name = @"MSGID_ZONE_GETPVPEVERYDAYAWARD_REQUEST", Value = 1450)]
        MSGID_ZONE_GETPVPEVERYDAYAWARD_REQUEST = 1450,
        [ProtoEnum(Name = @"MSGID_ZONE_GETPVPEVERYDAYAWARD_RESPONSE", Value = 1451)]
        MSGID_ZONE_GETPVPEVERYDAYAWARD_RESPONSE = 1451,
        [ProtoEnum(Name = @"MSGID_ZONE_PVPSTORE_BUY_REQUEST", Value = 1452)]
        MSGID_ZONE_PVPSTORE_BUY_REQUEST = 1452,
        /// <summary>
        /// PVP store purchase reply 1453 is Zone_PVP_Store_Buy_Response. The alias
        /// Request_PVPStore_Buy equals 1836 instead, so it does not reach this reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPSTORE_BUY_RESPONSE", Value = 1453)]
        MSGID_ZONE_PVPSTORE_BUY_RESPONSE = 1453,
        /// <summary>
        /// PVP rank list notify 1454 is also ARENA_RANK_LIST_NOTIFY.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPRANKLIST_NOTIFY", Value = 1454)]
        MSGID_ZONE_PVPRANKLIST_NOTIFY = 1454,
        [ProtoEnum(Name = @"MSGID_ZONE_PVPHISTORY_REQUEST", Value = 1455)]
        MSGID_ZONE_PVPHISTORY_REQUEST = 1455,
        /// <summary>
        /// PVP history reply 1456 has no alias here. Zone_PVP_History_Response equals 1669, the
        /// revenge list reply, and the notify with the same feature name is 1699.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPHISTORY_RESPONSE", Value = 1456)]
        MSGID_ZONE_PVPHISTORY_RESPONSE = 1456,
        
        /// <summary>
        /// Numbers 1457 to 1464 are unassigned between the PVP history pair and this query pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_QUERYBASICPLAYERBYID_REQUEST", Value = 1465)]
        MSGID_ZONE_QUERYBASICPLAYERBYID_REQUEST = 1465,
        /// <summary>
        /// Basic player query reply 1466 is the value of SC_GET_BUDDY_RECOMMAND.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_QUERYBASICPLAYERBYID_RESPONSE", Value = 1466)]
        MSGID_ZONE_QUERYBASICPLAYERBYID_RESPONSE = 1466,
        [ProtoEnum(Name = @"MSGID_ZONE_QUERYPLAYERBYID_REQUEST", Value = 1467)]
        MSGID_ZONE_QUERYPLAYERBYID_REQUEST = 1467,
        [ProtoEnum(Name = @"MSGID_ZONE_QUERYPLAYERBYID_RESPONSE", Value = 1468)]
        MSGID_ZONE_QUERYPLAYERBYID_RESPONSE = 1468,
        /// <summary>
        /// The friend pairs from 1469 to 1482 all use plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_APPLYADDFRIEND_REQUEST", Value = 1469)]
        MSGID_ZONE_APPLYADDFRIEND_REQUEST = 1469,
        [ProtoEnum(Name = @"MSGID_ZONE_APPLYADDFRIEND_RESPONSE", Value = 1470)]
        MSGID_ZONE_APPLYADDFRIEND_RESPONSE = 1470,
        [ProtoEnum(Name = @"MSGID_ZONE_HANDLEADDFRIEND_REQUEST", Value = 1471)]
        MSGID_ZONE_HANDLEADDFRIEND_REQUEST = 1471,
        /// <summary>
        /// Handle friend reply 1472 is both Zone_BuddyAskEnergy_Response and
        /// Zone_BuddyRefuse_Response; the energy ask reply at 1478 has no alias.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HANDLEADDFRIEND_RESPONSE", Value = 1472)]
        MSGID_ZONE_HANDLEADDFRIEND_RESPONSE = 1472,
        [ProtoEnum(Name = @"MSGID_ZONE_DELFRIEND_REQUEST", Value = 1473)]
        MSGID_ZONE_DELFRIEND_REQUEST = 1473,
        /// <summary>
        /// Friend removal reply 1474 is PRO_PLAYER_DELETE_FRIEND and
        /// Zone_RemoveUserFriend_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_DELFRIEND_RESPONSE", Value = 1474)]
        MSGID_ZONE_DELFRIEND_RESPONSE = 1474,
        [ProtoEnum(Name = @"MSGID_ZONE_SENDENERGY_REQUEST", Value = 1475)]
        MSGID_ZONE_SENDENERGY_REQUEST = 1475,
        /// <summary>
        /// Energy send reply 1476 is the value of SendHeartReq.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SENDENERGY_RESPONSE", Value = 1476)]
        MSGID_ZONE_SENDENERGY_RESPONSE = 1476,
        [ProtoEnum(Name = @"MSGID_ZONE_ASKENERGY_REQUEST", Value = 1477)]
        MSGID_ZONE_ASKENERGY_REQUEST = 1477,
        [ProtoEnum(Name = @"MSGID_ZONE_ASKENERGY_RESPONSE", Value = 1478)]
        MSGID_ZONE_ASKENERGY_RESPONSE = 1478,
        [ProtoEnum(Name = @"MSGID_ZONE_GETFRIENDENERGY_REQUEST", Value = 1479)]
        MSGID_ZONE_GETFRIENDENERGY_REQUEST = 1479,
        /// <summary>
        /// Friend energy reply 1480 is Zone_BuddyGetEnergyTimesMax_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETFRIENDENERGY_RESPONSE", Value = 1480)]
        MSGID_ZONE_GETFRIENDENERGY_RESPONSE = 1480,
        [ProtoEnum(Name = @"MSGID_ZONE_RECOMMENDFRIENDS_REQUEST", Value = 1481)]
        MSGID_ZONE_RECOMMENDFRIENDS_REQUEST = 1481,
        /// <summary>
        /// Recommendation reply 1482, alias SC_BUDDY_REFRESH_RECOMMAND, is not the fetch
        /// recommendation pair 1492 and 1493.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RECOMMENDFRIENDS_RESPONSE", Value = 1482)]
        MSGID_ZONE_RECOMMENDFRIENDS_RESPONSE = 1482,
        /// <summary>
        /// The PVP finish pair 1483 and 1484 sits inside the friend range and is unrelated to the
        /// PVE finish pair at 1308.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPFINISHFIGHT_REQUEST", Value = 1483)]
        MSGID_ZONE_PVPFINISHFIGHT_REQUEST = 1483,
        [ProtoEnum(Name = @"MSGID_ZONE_PVPFINISHFIGHT_RESPONSE", Value = 1484)]
        MSGID_ZONE_PVPFINISHFIGHT_RESPONSE = 1484,
        /// <summary>
        /// The notifies 1485 to 1489 follow the friend requests above, each a separate number from
        /// its request and reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_APPLYADDFRIEND_NOTIFY", Value = 1485)]
        MSGID_ZONE_APPLYADDFRIEND_NOTIFY = 1485,
        [ProtoEnum(Name = @"MSGID_ZONE_HANDLEAPPLYADDFRIEND_NOTIFY", Value = 1486)]
        MSGID_ZONE_HANDLEAPPLYADDFRIEND_NOTIFY = 1486,
        /// <summary>
        /// Friend removal notify 1487 is the value of MsgGetHeroDiscipleFeelingTable.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_DELFRIEND_NOTIFY", Value = 1487)]
        MSGID_ZONE_DELFRIEND_NOTIFY = 1487,
        [ProtoEnum(Name = @"MSGID_ZONE_ASKENERGY_NOTIFY", Value = 1488)]
        MSGID_ZONE_ASKENERGY_NOTIFY = 1488,
        [ProtoEnum(Name = @"MSGID_ZONE_SENDENERGY_NOTIFY", Value = 1489)]
        MSGID_ZONE_SENDENERGY_NOTIFY = 1489,
        
        /// <summary>
        /// The WORLD entries from 1490 onward continue inside the ZONE numbering. Their prefix no
        /// longer matches a numeric range.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHOFFLINEROLE_REQUEST", Value = 1490)]
        MSGID_WORLD_FETCHOFFLINEROLE_REQUEST = 1490,
        /// <summary>
        /// Offline role fetch reply 1491 directly follows its request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHOFFLINEROLE_RESPONSE", Value = 1491)]
        MSGID_WORLD_FETCHOFFLINEROLE_RESPONSE = 1491,
        [ProtoEnum(Name = @"MSGID_FETCHRECOMMENDFRIENDS_REQUEST", Value = 1492)]
        MSGID_FETCHRECOMMENDFRIENDS_REQUEST = 1492,
        [ProtoEnum(Name = @"MSGID_FETCHRECOMMENDFRIENDS_RESPONSE", Value = 1493)]
        MSGID_FETCHRECOMMENDFRIENDS_RESPONSE = 1493,
        
        /// <summary>
        /// The offline data update pair 1494 and 1495 carries neither a WORLD nor a ZONE prefix.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_UPDATEOFFLINEDATA_REQUEST", Value = 1494)]
        MSGID_UPDATEOFFLINEDATA_REQUEST = 1494,
        [ProtoEnum(Name = @"MSGID_UPDATEOFFLINEDATA_RESPONSE", Value = 1495)]
        MSGID_UPDATEOFFLINEDATA_RESPONSE = 1495,
        
        /// <summary>
        /// The GM fetch pair 1496 and 1497 keeps plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGM_REQUEST", Value = 1496)]
        MSGID_ZONE_FETCHGM_REQUEST = 1496,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGM_RESPONSE", Value = 1497)]
        MSGID_ZONE_FETCHGM_RESPONSE = 1497,
        
        /// <summary>
        /// Trinket strengthen reply 1499 is EC_STRENGTHEN_RESULT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETSTRENGTH_REQUEST", Value = 1498)]
        MSGID_ZONE_TRINKETSTRENGTH_REQUEST = 1498,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETSTRENGTH_RESPONSE", Value = 1499)]
        MSGID_ZONE_TRINKETSTRENGTH_RESPONSE = 1499,
        /// <summary>
        /// Trinket refine reply 1501 is EC_SMELT_RESULT. The reborn and decompose pairs follow up
        /// to 1505.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETREFINE_REQUEST", Value = 1500)]
        MSGID_ZONE_TRINKETREFINE_REQUEST = 1500,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETREFINE_RESPONSE", Value = 1501)]
        MSGID_ZONE_TRINKETREFINE_RESPONSE = 1501,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETREBORN_REQUEST", Value = 1502)]
        MSGID_ZONE_TRINKETREBORN_REQUEST = 1502,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETREBORN_RESPONSE", Value = 1503)]
        MSGID_ZONE_TRINKETREBORN_RESPONSE = 1503,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETDECOMPOSE_REQUEST", Value = 1504)]
        MSGID_ZONE_TRINKETDECOMPOSE_REQUEST = 1504,
        [ProtoEnum(Name = @"MSGID_ZONE_TRINKETDECOMPOSE_RESPONSE", Value = 1505)]
        MSGID_ZONE_TRINKETDECOMPOSE_RESPONSE = 1505,
        /// <summary>
        /// Kicked role notify 1506 is distinct from the world kick pair at 1117 and 1118.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ROLEKICKED_NOTIFY", Value = 1506)]
        MSGID_ZONE_ROLEKICKED_NOTIFY = 1506,
        /// <summary>
        /// Zone fight value notify 1507 is a different number from the CENTER-range notify at 1213.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTVALUE_NOTIFY", Value = 1507)]
        MSGID_ZONE_FIGHTVALUE_NOTIFY = 1507,
        
        [ProtoEnum(Name = @"MSGID_ZONE_HEADIMG_REQUEST", Value = 1508)]
        MSGID_ZONE_HEADIMG_REQUEST = 1508,
        [ProtoEnum(Name = @"MSGID_ZONE_HEADIMG_RESPONSE", Value = 1509)]
        MSGID_ZONE_HEADIMG_RESPONSE = 1509,
        
        /// <summary>
        /// Head image add is a notify at 1510, placed between the query and change pairs.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ADDHEADIMG_NOTIFY", Value = 1510)]
        MSGID_ZONE_ADDHEADIMG_NOTIFY = 1510,
        
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGEHEADIMG_REQUEST", Value = 1511)]
        MSGID_ZONE_CHANGEHEADIMG_REQUEST = 1511,
        /// <summary>
        /// Head image change reply 1512 is Zone_ChangeHeadImg.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGEHEADIMG_RESPONSE", Value = 1512)]
        MSGID_ZONE_CHANGEHEADIMG_RESPONSE = 1512,
        
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGENICKNAME_REQUEST", Value = 1513)]
        MSGID_ZONE_CHANGENICKNAME_REQUEST = 1513,
        /// <summary>
        /// Nickname change reply 1514 is Zone_ChangeNickName_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGENICKNAME_RESPONSE", Value = 1514)]
        MSGID_ZONE_CHANGENICKNAME_RESPONSE = 1514,
        
        /// <summary>
        /// The GM logout pair 1515 and 1516 is separate from the logout pair at 1008 and 1009.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_LOGOUTGAMEBYGM_REQUEST", Value = 1515)]
        MSGID_LOGOUTGAMEBYGM_REQUEST = 1515,
        [ProtoEnum(Name = @"MSGID_LOGOUTGAMEBYGM_RESPONSE", Value = 1516)]
        MSGID_LOGOUTGAMEBYGM_RESPONSE = 1516,

        [ProtoEnum(Name = @"MSGID_FRESHWREST_REQUEST", Value = 1517)]
        MSGID_FRESHWREST_REQUEST = 1517,
        /// <summary>
        /// Wrest refresh reply 1518 is SRES_OPPONENTS.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FRESHWREST_RESPONSE", Value = 1518)]
        MSGID_FRESHWREST_RESPONSE = 1518,
        [ProtoEnum(Name = @"MSGID_WRESTHISTORY_REQUEST", Value = 1519)]
        MSGID_WRESTHISTORY_REQUEST = 1519,
        /// <summary>
        /// Wrest history reply 1520 is Zone_WrestHistory_Res.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WRESTHISTORY_RESPONSE", Value = 1520)]
        MSGID_WRESTHISTORY_RESPONSE = 1520,
        [ProtoEnum(Name = @"MSGID_WRESTTREASURE_REQUEST", Value = 1521)]
        MSGID_WRESTTREASURE_REQUEST = 1521,
        /// <summary>
        /// Wrest treasure reply 1522 is both SRES_CHALLENGE_WHO and ZONE_WREST_BEGIN_REQUEST, so
        /// the latter name, whatever its suffix, reaches this reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WRESTTREASURE_RESPONSE", Value = 1522)]
        MSGID_WRESTTREASURE_RESPONSE = 1522,
        [ProtoEnum(Name = @"MSGID_WRESTRESULT_REQUEST", Value = 1523)]
        MSGID_WRESTRESULT_REQUEST = 1523,
        [ProtoEnum(Name = @"MSGID_WRESTRESULT_RESPONSE", Value = 1524)]
        MSGID_WRESTRESULT_RESPONSE = 1524,
        
        /// <summary>
        /// Task schedule update 1525 and daily task reset 1526 are notifies with no requests.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_UPDATETASKSCHEDULE_NOTIFY", Value = 1525)]
        MSGID_UPDATETASKSCHEDULE_NOTIFY = 1525,
        [ProtoEnum(Name = @"MSGID_RESET_DAILYTASK_NOTIFY", Value = 1526)]
        MSGID_RESET_DAILYTASK_NOTIFY = 1526,
        
        /// <summary>
        /// Order form notify 1527 has no request and leads into the offline form pairs.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ORDERFORM_NOTIFY", Value = 1527)]
        MSGID_ORDERFORM_NOTIFY = 1527,
        [ProtoEnum(Name = @"MSGID_OFFLINEFORMQUERY_REQUEST", Value = 1528)]
        MSGID_OFFLINEFORMQUERY_REQUEST = 1528,
        [ProtoEnum(Name = @"MSGID_OFFLINEFORMQUERY_RESPONSE", Value = 1529)]
        MSGID_OFFLINEFORMQUERY_RESPONSE = 1529,
        /// <summary>
        /// The Name string of this pair is kept exactly as it is spelled, since it has to match the
        /// peer.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_OFFLINEFORMSTATEOUPDATE_REQUEST", Value = 1530)]
        MSGID_OFFLINEFORMSTATEOUPDATE_REQUEST = 1530,
        [ProtoEnum(Name = @"MSGID_OFFLINEFORMSTATEOUPDATE_RESPONSE", Value = 1531)]
        MSGID_OFFLINEFORMSTATEOUPDATE_RESPONSE = 1531,
        [ProtoEnum(Name = @"MSGID_ZONE_RECHARGEINFO_NOTIFY", Value = 1532)]
        MSGID_ZONE_RECHARGEINFO_NOTIFY = 1532,
        /// <summary>
        /// Order id reply 1534 is the value of PTO_S2C_QMCREATE_ORDER_RES.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_FETCHORDERID_REQUEST", Value = 1533)]
        MSGID_FETCHORDERID_REQUEST = 1533,
        [ProtoEnum(Name = @"MSGID_FETCHORDERID_RESPONSE", Value = 1534)]
        MSGID_FETCHORDERID_RESPONSE = 1534,
        /// <summary>
        /// The add order pair 1535 and 1536 comes just before the second login reply at 1537.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ADDORDER_REQUEST", Value = 1535)]
        MSGID_ZONE_ADDORDER_REQUEST = 1535,
        [ProtoEnum(Name = @"MSGID_ZONE_ADDORDER_RESPONSE", Value = 1536)]
        MSGID_ZONE_ADDORDER_RESPONSE = 1536,
        
        /// <summary>
        /// This is a second response identifier for the zone login request at 1303. A login can be
        /// answered under both 1304 and this value, so a login handler that listens only for 1304
        /// does not see this part.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINSERVER_RESPONSE_PART2", Value = 1537)]
        MSGID_ZONE_LOGINSERVER_RESPONSE_PART2 = 1537,
        
        /// <summary>
        /// Handbook notify 1538 has no request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_NEWHANDBOOK_NOTIFY", Value = 1538)]
        MSGID_ZONE_NEWHANDBOOK_NOTIFY = 1538,

        
        /// <summary>
        /// The zone mail list pair 1539 and 1540 is not the MAILDB mail list pair 1554 and 1555.
        /// Each reaches its own handler.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHMAILLIST_REQUEST", Value = 1539)]
        MSGID_ZONE_FETCHMAILLIST_REQUEST = 1539,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHMAILLIST_RESPONSE", Value = 1540)]
        MSGID_ZONE_FETCHMAILLIST_RESPONSE = 1540,
        [ProtoEnum(Name = @"MSGID_ZONE_NEWMAIL_NOTIFY", Value = 1541)]
        MSGID_ZONE_NEWMAIL_NOTIFY = 1541,
        [ProtoEnum(Name = @"MSGID_ZONE_READMAIL_REQUEST", Value = 1542)]
        MSGID_ZONE_READMAIL_REQUEST = 1542,
        /// <summary>
        /// Read mail reply 1543 is the value of Zone_ReadMail_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_READMAIL_RESPONSE", Value = 1543)]
        MSGID_ZONE_READMAIL_RESPONSE = 1543,
        [ProtoEnum(Name = @"MSGID_ZONE_RECVATTACHMENTS_REQUEST", Value = 1544)]
        MSGID_ZONE_RECVATTACHMENTS_REQUEST = 1544,
        /// <summary>
        /// Attachment reply 1545 is Zone_RecvAttachments_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RECVATTACHMENTS_RESPONSE", Value = 1545)]
        MSGID_ZONE_RECVATTACHMENTS_RESPONSE = 1545,
        /// <summary>
        /// The mail delete pair 1546 and 1547 is separate from the mail delete notify at 1563.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_DELETEMAIL_REQUEST", Value = 1546)]
        MSGID_ZONE_DELETEMAIL_REQUEST = 1546,
        [ProtoEnum(Name = @"MSGID_ZONE_DELETEMAIL_RESPONSE", Value = 1547)]
        MSGID_ZONE_DELETEMAIL_RESPONSE = 1547,


        /// <summary>
        /// MAIL creation 1548 and 1549 and MAILDB creation 1552 and 1553 are two pairs with the
        /// same feature name and different numbers.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_MAIL_CREATENEWMAIL_REQUEST", Value = 1548)]
        MSGID_MAIL_CREATENEWMAIL_REQUEST = 1548,
        [ProtoEnum(Name = @"MSGID_MAIL_CREATENEWMAIL_RESPONSE", Value = 1549)]
        MSGID_MAIL_CREATENEWMAIL_RESPONSE = 1549,
        [ProtoEnum(Name = @"MSGID_MAIL_APPLYATTACHMENT_REQUEST", Value = 1550)]
        MSGID_MAIL_APPLYATTACHMENT_REQUEST = 1550,
        [ProtoEnum(Name = @"MSGID_MAIL_APPLYATTACHMENT_RESPONSE", Value = 1551)]
        MSGID_MAIL_APPLYATTACHMENT_RESPONSE = 1551,
        /// <summary>
        /// The MAILDB pairs from 1552 to 1561 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_MAILDB_CREATENEWMAIL_REQUEST", Value = 1552)]
        MSGID_MAILDB_CREATENEWMAIL_REQUEST = 1552,
        [ProtoEnum(Name = @"MSGID_MAILDB_CREATENEWMAIL_RESPONSE", Value = 1553)]
        MSGID_MAILDB_CREATENEWMAIL_RESPONSE = 1553,
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHMAILLIST_REQUEST", Value = 1554)]
        MSGID_MAILDB_FETCHMAILLIST_REQUEST = 1554,
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHMAILLIST_RESPONSE", Value = 1555)]
        MSGID_MAILDB_FETCHMAILLIST_RESPONSE = 1555,
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHONEMAIL_REQUEST", Value = 1556)]
        MSGID_MAILDB_FETCHONEMAIL_REQUEST = 1556,
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHONEMAIL_RESPONSE", Value = 1557)]
        MSGID_MAILDB_FETCHONEMAIL_RESPONSE = 1557,
        [ProtoEnum(Name = @"MSGID_MAILDB_CHECKNEWMAIL_REQUEST", Value = 1558)]
        MSGID_MAILDB_CHECKNEWMAIL_REQUEST = 1558,
        [ProtoEnum(Name = @"MSGID_MAILDB_CHECKNEWMAIL_RESPONSE", Value = 1559)]
        MSGID_MAILDB_CHECKNEWMAIL_RESPONSE = 1559,
        [ProtoEnum(Name = @"MSGID_MAILDB_UPDATEMAIL_REQUEST", Value = 1560)]
        MSGID_MAILDB_UPDATEMAIL_REQUEST = 1560,
        [ProtoEnum(Name = @"MSGID_MAILDB_UPDATEMAIL_RESPONSE", Value = 1561)]
        MSGID_MAILDB_UPDATEMAIL_RESPONSE = 1561,

        /// <summary>
        /// Extra award 1562 and mail delete 1563 are two notifies in a row.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRAAWARD_NOTIFY", Value = 1562)]
        MSGID_ZONE_EXTRAAWARD_NOTIFY = 1562,
        [ProtoEnum(Name = @"MSGID_ZONE_DELETEMAIL_NOTIFY", Value = 1563)]
        MSGID_ZONE_DELETEMAIL_NOTIFY = 1563,


        [ProtoEnum(Name = @"MSGID_ZONE_SELFRANK_REQUEST", Value = 1564)]
        MSGID_ZONE_SELFRANK_REQUEST = 1564,
        /// <summary>
        /// Self rank reply 1565 is SC_MSG_MEMBERSELF_NTF and ServerSelfNotice.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SELFRANK_RESPONSE", Value = 1565)]
        MSGID_ZONE_SELFRANK_RESPONSE = 1565,
        [ProtoEnum(Name = @"MSGID_ZONE_RANKLIST_REQUEST", Value = 1566)]
        MSGID_ZONE_RANKLIST_REQUEST = 1566,
        /// <summary>
        /// Rank list reply 1567 is PveRankingRequestSelf and SC_MSG_RANK_LIST.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RANKLIST_RESPONSE", Value = 1567)]
        MSGID_ZONE_RANKLIST_RESPONSE = 1567,
        /// <summary>
        /// The RANKDB pairs 1568 to 1573 keep plus one and are separate from the zone rank pairs
        /// above.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_RANKDB_FETCHRANKLIST_REQUEST", Value = 1568)]
        MSGID_RANKDB_FETCHRANKLIST_REQUEST = 1568,
        [ProtoEnum(Name = @"MSGID_RANKDB_FETCHRANKLIST_RESPONSE", Value = 1569)]
        MSGID_RANKDB_FETCHRANKLIST_RESPONSE = 1569,
        [ProtoEnum(Name = @"MSGID_RANKDB_FETCHSELFRANK_REQUEST", Value = 1570)]
        MSGID_RANKDB_FETCHSELFRANK_REQUEST = 1570,
        [ProtoEnum(Name = @"MSGID_RANKDB_FETCHSELFRANK_RESPONSE", Value = 1571)]
        MSGID_RANKDB_FETCHSELFRANK_RESPONSE = 1571,
        [ProtoEnum(Name = @"MSGID_RANKDB_UPDATERANK_REQUEST", Value = 1572)]
        MSGID_RANKDB_UPDATERANK_REQUEST = 1572,
        [ProtoEnum(Name = @"MSGID_RANKDB_UPDATERANK_RESPONSE", Value = 1573)]
        MSGID_RANKDB_UPDATERANK_RESPONSE = 1573,


        /// <summary>
        /// The test mail pair 1574 and 1575 is in the MAIL group, ahead of the talent pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_MAIL_TESTMAIL_REQUEST", Value = 1574)]
        MSGID_MAIL_TESTMAIL_REQUEST = 1574,
        [ProtoEnum(Name = @"MSGID_MAIL_TESTMAIL_RESPONSE", Value = 1575)]
        MSGID_MAIL_TESTMAIL_RESPONSE = 1575,
        [ProtoEnum(Name = @"MSGID_TALENT_ACTIVE_REQUEST", Value = 1576)]
        MSGID_TALENT_ACTIVE_REQUEST = 1576,
        /// <summary>
        /// Talent reply 1577 is the value of TalentActive.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_TALENT_ACTIVE_RESPONSE", Value = 1577)]
        MSGID_TALENT_ACTIVE_RESPONSE = 1577,

        /// <summary>
        /// The mail count pair 1578 and 1579 returns to the MAILDB prefix after the talent pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHMAILNUM_REQUEST", Value = 1578)]
        MSGID_MAILDB_FETCHMAILNUM_REQUEST = 1578,
        [ProtoEnum(Name = @"MSGID_MAILDB_FETCHMAILNUM_RESPONSE", Value = 1579)]
        MSGID_MAILDB_FETCHMAILNUM_RESPONSE = 1579,

        [ProtoEnum(Name = @"MSGID_ZONE_FETCHTAILORINFO_REQUEST", Value = 1580)]
        MSGID_ZONE_FETCHTAILORINFO_REQUEST = 1580,
        /// <summary>
        /// Tailor info reply 1581 is named by ID_S2C_GET_TAILOR_DATA_NOTIFY and
        /// ZONE_TAILOR_DATA_NOTIFY.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHTAILORINFO_RESPONSE", Value = 1581)]
        MSGID_ZONE_FETCHTAILORINFO_RESPONSE = 1581,
        [ProtoEnum(Name = @"MSGID_ZONE_GETTAILORMATRIAL_REQUEST", Value = 1582)]
        MSGID_ZONE_GETTAILORMATRIAL_REQUEST = 1582,
        /// <summary>
        /// Material reply 1583 is ID_S2C_GET_TAILOR_MATRIAL_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETTAILORMATRIAL_RESPONSE", Value = 1583)]
        MSGID_ZONE_GETTAILORMATRIAL_RESPONSE = 1583,
        [ProtoEnum(Name = @"MSGID_ZONE_REFRESHTAILORMATRIAL_REQUEST", Value = 1584)]
        MSGID_ZONE_REFRESHTAILORMATRIAL_REQUEST = 1584,
        /// <summary>
        /// Material refresh reply 1585 is ID_S2C_REFRESH_TAILOR_MATRIAL_RESPONSE. The material
        /// notify at 1587 has its own alias.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REFRESHTAILORMATRIAL_RESPONSE", Value = 1585)]
        MSGID_ZONE_REFRESHTAILORMATRIAL_RESPONSE = 1585,
        /// <summary>
        /// Blueprint notify 1586 is ID_S2C_REFRESH_TAILOR_DRAWING_NOTIFY, and material notify 1587
        /// is ID_S2C_REFRESH_TAILOR_MATRIAL_NOTIFY.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_TAILORBLUEPRINT_NOTIFY", Value = 1586)]
        MSGID_ZONE_TAILORBLUEPRINT_NOTIFY = 1586,
        [ProtoEnum(Name = @"MSGID_ZONE_TAILORMATRIAL_NOTIFY", Value = 1587)]
        MSGID_ZONE_TAILORMATRIAL_NOTIFY = 1587,
        [ProtoEnum(Name = @"MSGID_ZONE_REFRESHTAILORREWARD_REQUEST", Value = 1588)]
        MSGID_ZONE_REFRESHTAILORREWARD_REQUEST = 1588,
        /// <summary>
        /// Reward refresh reply 1589 is ZONE_REFRESH_TAILOR_REWARD_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REFRESHTAILORREWARD_RESPONSE", Value = 1589)]
        MSGID_ZONE_REFRESHTAILORREWARD_RESPONSE = 1589,
        /// <summary>
        /// 1590 is skipped, so the tailor reward request is 1591 and not 1590.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETTAILORREWARD_REQUEST", Value = 1591)]
        MSGID_ZONE_GETTAILORREWARD_REQUEST = 1591,
        /// <summary>
        /// Reward reply 1592 is ZONE_GET_TAILOR_REWARD_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETTAILORREWARD_RESPONSE", Value = 1592)]
        MSGID_ZONE_GETTAILORREWARD_RESPONSE = 1592,
        
        [ProtoEnum(Name = @"MSGID_ZONE_ENTER_WORLDBOSS_REQUEST", Value = 1593)]
        MSGID_ZONE_ENTER_WORLDBOSS_REQUEST = 1593,
        /// <summary>
        /// Boss entry reply 1594 is GetWorldBossInformationRes and Zone_EnterWorldBoss_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE", Value = 1594)]
        MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE = 1594,
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHT_WORLDBOSS_REQUEST", Value = 1595)]
        MSGID_ZONE_FIGHT_WORLDBOSS_REQUEST = 1595,
        /// <summary>
        /// Boss fight reply 1596 is BeginWorldBossFightRes.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHT_WORLDBOSS_RESPONSE", Value = 1596)]
        MSGID_ZONE_FIGHT_WORLDBOSS_RESPONSE = 1596,
        /// <summary>
        /// An UPLOAD entry has neither a request nor a response suffix. Like a notify, no reply is
        /// paired with it by number.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_WORLDBOSS_HURT_UPLOAD", Value = 1597)]
        MSGID_ZONE_WORLDBOSS_HURT_UPLOAD = 1597,
        [ProtoEnum(Name = @"MSGID_ZONE_FIN_WORLDBOSS_REQUEST", Value = 1598)]
        MSGID_ZONE_FIN_WORLDBOSS_REQUEST = 1598,
        /// <summary>
        /// Boss finish reply 1599 is FinishWolrdBossFightRes.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIN_WORLDBOSS_RESPONSE", Value = 1599)]
        MSGID_ZONE_FIN_WORLDBOSS_RESPONSE = 1599,
        /// <summary>
        /// Kill notify 1600 is WorldBossKilledNotify, and rank notify 1601 is WorldBossRankNotify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_KILL_WORLDBOSS_NOTIFY", Value = 1600)]
        MSGID_ZONE_KILL_WORLDBOSS_NOTIFY = 1600,
        [ProtoEnum(Name = @"MSGID_ZONE_RANK_WORLDBOSS_NOTIFY", Value = 1601)]
        MSGID_ZONE_RANK_WORLDBOSS_NOTIFY = 1601,
        [ProtoEnum(Name = @"MSGID_ZONE_WORLDBOSS_BLOOD_REQUEST", Value = 1602)]
        MSGID_ZONE_WORLDBOSS_BLOOD_REQUEST = 1602,
        /// <summary>
        /// Blood reply 1603 is named WorldBossBloodChangeNotify in the aliases, so that name
        /// reaches a reply value, not a notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_WORLDBOSS_BLOOD_RESPONSE", Value = 1603)]
        MSGID_ZONE_WORLDBOSS_BLOOD_RESPONSE = 1603,
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARCD_WORLDBOSS_REQUEST", Value = 1604)]
        MSGID_ZONE_CLEARCD_WORLDBOSS_REQUEST = 1604,
        /// <summary>
        /// CD clear reply 1605 is ClearWorldBossCDRes.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARCD_WORLDBOSS_RESPONSE", Value = 1605)]
        MSGID_ZONE_CLEARCD_WORLDBOSS_RESPONSE = 1605,
        
        /// <summary>
        /// The zone friend fetch 1606 and 1607 and the FRIEND fetch 1610 and 1611 are separate
        /// pairs.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHFRIEND_REQUEST", Value = 1606)]
        MSGID_ZONE_FETCHFRIEND_REQUEST = 1606,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHFRIEND_RESPONSE", Value = 1607)]
        MSGID_ZONE_FETCHFRIEND_RESPONSE = 1607,
        [ProtoEnum(Name = @"MSGID_FRIEND_UPDATEFRIEND_REQUEST", Value = 1608)]
        MSGID_FRIEND_UPDATEFRIEND_REQUEST = 1608,
        [ProtoEnum(Name = @"MSGID_FRIEND_UPDATEFRIEND_RESPONSE", Value = 1609)]
        MSGID_FRIEND_UPDATEFRIEND_RESPONSE = 1609,
        [ProtoEnum(Name = @"MSGID_FRIEND_FETCHFRIEND_REQUEST", Value = 1610)]
        MSGID_FRIEND_FETCHFRIEND_REQUEST = 1610,
        [ProtoEnum(Name = @"MSGID_FRIEND_FETCHFRIEND_RESPONSE", Value = 1611)]
        MSGID_FRIEND_FETCHFRIEND_RESPONSE = 1611,
        
        [ProtoEnum(Name = @"MSGID_ZONE_ENTERCONQTOWER_REQUEST", Value = 1612)]
        MSGID_ZONE_ENTERCONQTOWER_REQUEST = 1612,
        /// <summary>
        /// Tower entry reply 1613 is RAISE_CT_PROTOCOL_REQ and RESPONE_GET_CONQUEST_TOWER_INFO.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ENTERCONQTOWER_RESPONSE", Value = 1613)]
        MSGID_ZONE_ENTERCONQTOWER_RESPONSE = 1613,
        [ProtoEnum(Name = @"MSGID_ZONE_CONQTOWERRESET_REQUEST", Value = 1614)]
        MSGID_ZONE_CONQTOWERRESET_REQUEST = 1614,
        /// <summary>
        /// Tower reset reply 1615 is CT_RESET_RESP, CT_VIEW_RESET_RAISE_RESP and
        /// RESPONE_RESET_CONQUEST_TOWER.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CONQTOWERRESET_RESPONSE", Value = 1615)]
        MSGID_ZONE_CONQTOWERRESET_RESPONSE = 1615,
        [ProtoEnum(Name = @"MSGID_ZONE_SWEEPCONQTOER_REQUEST", Value = 1616)]
        MSGID_ZONE_SWEEPCONQTOER_REQUEST = 1616,
        /// <summary>
        /// Tower sweep reply 1617 is CT_FAST_START_RESP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SWEEPCONQTOER_RESPONSE", Value = 1617)]
        MSGID_ZONE_SWEEPCONQTOER_RESPONSE = 1617,
        [ProtoEnum(Name = @"MSGID_ZONE_CANCLESWEEP_REQUEST", Value = 1618)]
        MSGID_ZONE_CANCLESWEEP_REQUEST = 1618,
        /// <summary>
        /// Sweep cancel reply 1619 is RESPONE_CANCEL_CONQUEST_TOWER_MOPUP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CANCLESWEEP_RESPONSE", Value = 1619)]
        MSGID_ZONE_CANCLESWEEP_RESPONSE = 1619,
        /// <summary>
        /// Sweep finish notify 1620 is CT_FAST_PASS_RESP and
        /// REPONSE_GET_CONQUKEST_TOWER_MOPUP_REWARD.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FINSWEEPTOWER_NOTIFY", Value = 1620)]
        MSGID_ZONE_FINSWEEPTOWER_NOTIFY = 1620,
        
        
        /// <summary>
        /// The GM mail pairs 1621 to 1624 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_GMINSERTMAIL_REQUEST", Value = 1621)]
        MSGID_GMINSERTMAIL_REQUEST = 1621,
        [ProtoEnum(Name = @"MSGID_GMINSERTMAIL_RESPONSE", Value = 1622)]
        MSGID_GMINSERTMAIL_RESPONSE = 1622,
        [ProtoEnum(Name = @"MSGID_GMQUERYMAILID_REQUEST", Value = 1623)]
        MSGID_GMQUERYMAILID_REQUEST = 1623,
        [ProtoEnum(Name = @"MSGID_GMQUERYMAILID_RESPONSE", Value = 1624)]
        MSGID_GMQUERYMAILID_RESPONSE = 1624,
        
        
        /// <summary>
        /// Reply 1626 is BUY_ACT_GROWTH_PLAN_RESULT, and 1628 is BUY_ACT_GROWTH_PLAN_PART_RESULT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_BUYGEOWPALN_REQUEST", Value = 1625)]
        MSGID_BUYGEOWPALN_REQUEST = 1625,
        [ProtoEnum(Name = @"MSGID_BUYGEOWPALN_RESPONSE", Value = 1626)]
        MSGID_BUYGEOWPALN_RESPONSE = 1626,
        [ProtoEnum(Name = @"MSGID_GETGEOWPALNPART_REQUEST", Value = 1627)]
        MSGID_GETGEOWPALNPART_REQUEST = 1627,
        [ProtoEnum(Name = @"MSGID_GETGEOWPALNPART_RESPONSE", Value = 1628)]
        MSGID_GETGEOWPALNPART_RESPONSE = 1628,
        
        /// <summary>
        /// The log event request 1629 has no reply; 1630 after it is a notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGEVENT_REQUEST", Value = 1629)]
        MSGID_ZONE_LOGEVENT_REQUEST = 1629,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITY_NOTIFY", Value = 1630)]
        MSGID_ZONE_ACTIVITY_NOTIFY = 1630,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITYGETREWARD_REQUEST", Value = 1631)]
        MSGID_ZONE_ACTIVITYGETREWARD_REQUEST = 1631,
        /// <summary>
        /// Activity reward reply 1632 is GET_RES_ACTIVITY_AWARD_RSP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITYGETREWARD_RESPONSE", Value = 1632)]
        MSGID_ZONE_ACTIVITYGETREWARD_RESPONSE = 1632,
        
        [ProtoEnum(Name = @"MSGID_ZONE_TALKMSG_REQUEST", Value = 1633)]
        MSGID_ZONE_TALKMSG_REQUEST = 1633,
        /// <summary>
        /// Talk reply 1634 is MSG_SC_ZONE_TALK_RESPONSE and Zone_TalkMsg_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_TALKMSG_RESPONSE", Value = 1634)]
        MSGID_ZONE_TALKMSG_RESPONSE = 1634,
        
        
        /// <summary>
        /// The notifies 1635 to 1637 have no requests.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PLYEVTBULLETIN_NOTIFY", Value = 1635)]
        MSGID_ZONE_PLYEVTBULLETIN_NOTIFY = 1635,
        [ProtoEnum(Name = @"MSGID_ZONE_BULLETIN_NOTIFY", Value = 1636)]
        MSGID_ZONE_BULLETIN_NOTIFY = 1636,
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDEVTDEL_NOTIFY", Value = 1637)]
        MSGID_ZONE_FRIENDEVTDEL_NOTIFY = 1637,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GETTOWERAWARD_REQUEST", Value = 1638)]
        MSGID_ZONE_GETTOWERAWARD_REQUEST = 1638,
        /// <summary>
        /// Tower award reply 1639 is RESPONE_GET_CONQUEST_TOWER_REWARD.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETTOWERAWARD_RESPONSE", Value = 1639)]
        MSGID_ZONE_GETTOWERAWARD_RESPONSE = 1639,
        
        [ProtoEnum(Name = @"MSGID_ZONE_STARUPHERO_REQUEST", Value = 1640)]
        MSGID_ZONE_STARUPHERO_REQUEST = 1640,
        /// <summary>
        /// Star up reply 1641 is STAR_UP_HERO_RSP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_STARUPHERO_RESPONSE", Value = 1641)]
        MSGID_ZONE_STARUPHERO_RESPONSE = 1641,
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTBESTHERO_REQUEST", Value = 1642)]
        MSGID_ZONE_EXTRACTBESTHERO_REQUEST = 1642,
        /// <summary>
        /// Best hero extract reply 1643 is ZONE_EXTRACTBEST_HERO_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_EXTRACTBESTHERO_RESPONSE", Value = 1643)]
        MSGID_ZONE_EXTRACTBESTHERO_RESPONSE = 1643,
        
        [ProtoEnum(Name = @"MSGID_ZONE_BESTHERORANKLIST_REQUEST", Value = 1644)]
        MSGID_ZONE_BESTHERORANKLIST_REQUEST = 1644,
        /// <summary>
        /// Best hero rank reply 1645 is ZONE_GET_HERO_CAMP_PERSON_INFO.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BESTHERORANKLIST_RESPONSE", Value = 1645)]
        MSGID_ZONE_BESTHERORANKLIST_RESPONSE = 1645,
        
        
        /// <summary>
        /// 1646 is skipped after the best-hero rank list pair, so this block starts at 1647.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEACTDATA_REQUEST", Value = 1647)]
        MSGID_WORLD_CREATEACTDATA_REQUEST = 1647,
        /// <summary>
        /// The WORLD activity data pairs 1647 to 1650 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEACTDATA_RESPONSE", Value = 1648)]
        MSGID_WORLD_CREATEACTDATA_RESPONSE = 1648,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEACTDATA_REQUEST", Value = 1649)]
        MSGID_WORLD_UPDATEACTDATA_REQUEST = 1649,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEACTDATA_RESPONSE", Value = 1650)]
        MSGID_WORLD_UPDATEACTDATA_RESPONSE = 1650,
        
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITYLIST_REQUEST", Value = 1651)]
        MSGID_ZONE_ACTIVITYLIST_REQUEST = 1651,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITYLIST_RESPONSE", Value = 1652)]
        MSGID_ZONE_ACTIVITYLIST_RESPONSE = 1652,
        /// <summary>
        /// Activity info notify 1653 is ID_QMSG_RP_NEWTIMELIMIT_TREASURE_OTHER_INFO.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVITYINFO_NOTIFY", Value = 1653)]
        MSGID_ZONE_ACTIVITYINFO_NOTIFY = 1653,
        /// <summary>
        /// The chat sound pair 1654 and 1655 precedes two unpaired GM requests.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHATSOUND_REQUEST", Value = 1654)]
        MSGID_ZONE_CHATSOUND_REQUEST = 1654,
        [ProtoEnum(Name = @"MSGID_ZONE_CHATSOUND_RESPONSE", Value = 1655)]
        MSGID_ZONE_CHATSOUND_RESPONSE = 1655,
        
        /// <summary>
        /// The GM command request at 1656 and the GM role fetch at 1657 have no response entries
        /// beside them.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_COMMOND_GM_REQUEST", Value = 1656)]
        MSGID_COMMOND_GM_REQUEST = 1656,

        [ProtoEnum(Name = @"MSGID_GMFECHT_ROLE_REQUEST", Value = 1657)]
        MSGID_GMFECHT_ROLE_REQUEST = 1657,


        /// <summary>
        /// The GM role info pair 1658 and 1659 follows the unpaired GM fetch at 1657.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_GMFETCHROLEINFO_REQUEST", Value = 1658)]
        MSGID_WORLD_GMFETCHROLEINFO_REQUEST = 1658,
        [ProtoEnum(Name = @"MSGID_WORLD_GMFETCHROLEINFO_RESPONSE", Value = 1659)]
        MSGID_WORLD_GMFETCHROLEINFO_RESPONSE = 1659,

        /// <summary>
        /// The GM server notify 1660 has no request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_GMSERVER_NOTIFY", Value = 1660)]
        MSGID_REGAUTH_GMSERVER_NOTIFY = 1660,


        /// <summary>
        /// The add-white request at 1661 has no response entry beside it. 1662 is the zone
        /// user-info request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_ADDWHITE_REQUEST", Value = 1661)]
        MSGID_REGAUTH_ADDWHITE_REQUEST = 1661,
        
        /// <summary>
        /// The user info request 1662 has no reply; 1663 after it is a notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_USERINFO_REQUEST", Value = 1662)]
        MSGID_ZONE_USERINFO_REQUEST = 1662,
        /// <summary>
        /// Charge notify 1663 is ID_GC_SERVER_RECHAR and PTO_S2C_QMRECHARGE_NOTICE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHARGETOCLIENT_NOTIFY", Value = 1663)]
        MSGID_ZONE_CHARGETOCLIENT_NOTIFY = 1663,
        
        
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHMASTERLIST_REQUEST", Value = 1664)]
        MSGID_ZONE_FRESHMASTERLIST_REQUEST = 1664,
        /// <summary>
        /// Master list refresh reply 1665 is SC_FIGHT_FIGHTORDER_SELF_NTF and
        /// ZONE_FRESHMASTERFIGHTLIST_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHMASTERLIST_RESPONSE", Value = 1665)]
        MSGID_ZONE_FRESHMASTERLIST_RESPONSE = 1665,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERTENLIST_REQUEST", Value = 1666)]
        MSGID_ZONE_MASTERTENLIST_REQUEST = 1666,
        /// <summary>
        /// Top list reply 1667 is SC_FIGHT_FIGHTORDER and ZONE_DEFEATMASTERFIGHTLIST_RESULT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERTENLIST_RESPONSE", Value = 1667)]
        MSGID_ZONE_MASTERTENLIST_RESPONSE = 1667,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERREVENGELIST_REQUEST", Value = 1668)]
        MSGID_ZONE_MASTERREVENGELIST_REQUEST = 1668,
        /// <summary>
        /// Revenge list reply 1669 is Zone_PVP_History_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERREVENGELIST_RESPONSE", Value = 1669)]
        MSGID_ZONE_MASTERREVENGELIST_RESPONSE = 1669,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERBUY_REQUEST", Value = 1670)]
        MSGID_ZONE_MASTERBUY_REQUEST = 1670,
        /// <summary>
        /// Master buy reply 1671 is ZONE_BUYPRESTIGEGOODS_RESPONSE and
        /// Zone_MasterStore_Buy_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERBUY_RESPONSE", Value = 1671)]
        MSGID_ZONE_MASTERBUY_RESPONSE = 1671,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERSTARTFIGHT_REQUEST", Value = 1672)]
        MSGID_ZONE_MASTERSTARTFIGHT_REQUEST = 1672,
        /// <summary>
        /// Master fight start reply 1673 is ZONE_MASTERFIGHT_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE", Value = 1673)]
        MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE = 1673,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERFINISHFIGHT_REQUEST", Value = 1674)]
        MSGID_ZONE_MASTERFINISHFIGHT_REQUEST = 1674,
        [ProtoEnum(Name = @"MSGID_ZONE_MASTERFINISHFIGHT_RESPONSE", Value = 1675)]
        MSGID_ZONE_MASTERFINISHFIGHT_RESPONSE = 1675,

        
        [ProtoEnum(Name = @"MSGID_WORLD_GMFETCHPVE_REQUEST", Value = 1676)]
        MSGID_WORLD_GMFETCHPVE_REQUEST = 1676,
        [ProtoEnum(Name = @"MSGID_WORLD_GMFETCHPVE_RESPONSE", Value = 1677)]
        MSGID_WORLD_GMFETCHPVE_RESPONSE = 1677,
        
        [ProtoEnum(Name = @"MSGID_ZONE_BUYSWEEPTIMES_REQUEST", Value = 1678)]
        MSGID_ZONE_BUYSWEEPTIMES_REQUEST = 1678,
        /// <summary>
        /// Sweep times reply 1679 is BUY_MOP_UP.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BUYSWEEPTIMES_RESPONSE", Value = 1679)]
        MSGID_ZONE_BUYSWEEPTIMES_RESPONSE = 1679,
        
        
        /// <summary>
        /// The GM role update pairs 1680 to 1685 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLESTATU_REQUEST", Value = 1680)]
        MSGID_WORLD_GMUPDATEROLESTATU_REQUEST = 1680,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLESTATU_RESPONSE", Value = 1681)]
        MSGID_WORLD_GMUPDATEROLESTATU_RESPONSE = 1681,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLEBASE_REQUEST", Value = 1682)]
        MSGID_WORLD_GMUPDATEROLEBASE_REQUEST = 1682,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLEBASE_RESPONSE", Value = 1683)]
        MSGID_WORLD_GMUPDATEROLEBASE_RESPONSE = 1683,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLEITEM_REQUEST", Value = 1684)]
        MSGID_WORLD_GMUPDATEROLEITEM_REQUEST = 1684,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEROLEITEM_RESPONSE", Value = 1685)]
        MSGID_WORLD_GMUPDATEROLEITEM_RESPONSE = 1685,
        /// <summary>
        /// The status open request 1686 has no reply; 1687 is a new request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEROLESTATUOPEN_REQUEST", Value = 1686)]
        MSGID_WORLD_UPDATEROLESTATUOPEN_REQUEST = 1686,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEHEROINFO_REQUEST", Value = 1687)]
        MSGID_WORLD_GMUPDATEHEROINFO_REQUEST = 1687,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEHEROINFO_RESPONSE", Value = 1688)]
        MSGID_WORLD_GMUPDATEHEROINFO_RESPONSE = 1688,
        
        
        [ProtoEnum(Name = @"MSGID_ZONE_BUYCROSSTIMES_REQUEST", Value = 1689)]
        MSGID_ZONE_BUYCROSSTIMES_REQUEST = 1689,
        /// <summary>
        /// Cross times reply 1690 is E_ZONE_BUY_TRIAL_FIGHT_COUNT_RSP, hkActGoldMineRefresh,
        /// MSG_BUY_CROSS_TIMES_RES and MSG_DUNGEON_BUY.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BUYCROSSTIMES_RESPONSE", Value = 1690)]
        MSGID_ZONE_BUYCROSSTIMES_RESPONSE = 1690,

        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEPINSTANCE_REQUEST", Value = 1691)]
        MSGID_WORLD_GMUPDATEPINSTANCE_REQUEST = 1691,
        [ProtoEnum(Name = @"MSGID_WORLD_GMUPDATEPINSTANCE_RESPONSE", Value = 1692)]
        MSGID_WORLD_GMUPDATEPINSTANCE_RESPONSE = 1692,
        

        /// <summary>
        /// Three board notifies, 1693 to 1695, have no requests.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GMBULLENTINBOARD_NOTIFY", Value = 1693)]
        MSGID_ZONE_GMBULLENTINBOARD_NOTIFY = 1693,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GMLOGINBOARD_NOTIFY", Value = 1694)]
        MSGID_ZONE_GMLOGINBOARD_NOTIFY = 1694,
        
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINBOARD_NOTIFY", Value = 1695)]
        MSGID_ZONE_LOGINBOARD_NOTIFY = 1695,
        
        /// <summary>
        /// The Name string must stay byte-for-byte equal to the member and to the name the peer
        /// uses. It is kept exactly as spelled, even where the spelling differs from nearby
        /// entries.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINBOARD_REQUET", Value = 1696)]
        MSGID_ZONE_LOGINBOARD_REQUET = 1696,
        /// <summary>
        /// Reply 1697 pairs with the request at 1696.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGINBOARD_RESPONSE", Value = 1697)]
        MSGID_ZONE_LOGINBOARD_RESPONSE = 1697,
        
        /// <summary>
        /// Board update notify 1698 is separate from 1695.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UDPDATELOGINBOARD_NOTIFY", Value = 1698)]
        MSGID_ZONE_UDPDATELOGINBOARD_NOTIFY = 1698,
        
        /// <summary>
        /// PVP history notify 1699 is separate from the reply at 1456.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPHISTORY_NOTIFY", Value = 1699)]
        MSGID_ZONE_PVPHISTORY_NOTIFY = 1699,
        
        /// <summary>
        /// The guild pairs from 1700 to 1725 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_LIST_REQUEST", Value = 1700)]
        MSGID_ZONE_GUILD_LIST_REQUEST = 1700,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_LIST_RESPONSE", Value = 1701)]
        MSGID_ZONE_GUILD_LIST_RESPONSE = 1701,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SEARCH_REQUEST", Value = 1702)]
        MSGID_ZONE_GUILD_SEARCH_REQUEST = 1702,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SEARCH_RESPONSE", Value = 1703)]
        MSGID_ZONE_GUILD_SEARCH_RESPONSE = 1703,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CREATE_REQUEST", Value = 1704)]
        MSGID_ZONE_GUILD_CREATE_REQUEST = 1704,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CREATE_RESPONSE", Value = 1705)]
        MSGID_ZONE_GUILD_CREATE_RESPONSE = 1705,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPLY_REQUEST", Value = 1706)]
        MSGID_ZONE_GUILD_APPLY_REQUEST = 1706,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPLY_RESPONSE", Value = 1707)]
        MSGID_ZONE_GUILD_APPLY_RESPONSE = 1707,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITDEC_REQUEST", Value = 1708)]
        MSGID_ZONE_GUILD_EDITDEC_REQUEST = 1708,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITDEC_RESPONSE", Value = 1709)]
        MSGID_ZONE_GUILD_EDITDEC_RESPONSE = 1709,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITNOTICE_REQUEST", Value = 1710)]
        MSGID_ZONE_GUILD_EDITNOTICE_REQUEST = 1710,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITNOTICE_RESPONSE", Value = 1711)]
        MSGID_ZONE_GUILD_EDITNOTICE_RESPONSE = 1711,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_TRANSFER_REQUEST", Value = 1712)]
        MSGID_ZONE_GUILD_TRANSFER_REQUEST = 1712,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_TRANSFER_RESPONSE", Value = 1713)]
        MSGID_ZONE_GUILD_TRANSFER_RESPONSE = 1713,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPROVAL_REQUEST", Value = 1714)]
        MSGID_ZONE_GUILD_APPROVAL_REQUEST = 1714,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPROVAL_RESPONSE", Value = 1715)]
        MSGID_ZONE_GUILD_APPROVAL_RESPONSE = 1715,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITPOS_REQUEST", Value = 1716)]
        MSGID_ZONE_GUILD_EDITPOS_REQUEST = 1716,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_EDITPOS_RESPONSE", Value = 1717)]
        MSGID_ZONE_GUILD_EDITPOS_RESPONSE = 1717,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_KICKOUT_REQUEST", Value = 1718)]
        MSGID_ZONE_GUILD_KICKOUT_REQUEST = 1718,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_KICKOUT_RESPONSE", Value = 1719)]
        MSGID_ZONE_GUILD_KICKOUT_RESPONSE = 1719,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_QUIT_REQUEST", Value = 1720)]
        MSGID_ZONE_GUILD_QUIT_REQUEST = 1720,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_QUIT_RESPONSE", Value = 1721)]
        MSGID_ZONE_GUILD_QUIT_RESPONSE = 1721,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_WORSHIP_REQUEST", Value = 1722)]
        MSGID_ZONE_GUILD_WORSHIP_REQUEST = 1722,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_WORSHIP_RESPONSE", Value = 1723)]
        MSGID_ZONE_GUILD_WORSHIP_RESPONSE = 1723,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_GETWORSHIP_REQUEST", Value = 1724)]
        MSGID_ZONE_GUILD_GETWORSHIP_REQUEST = 1724,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_GETWORSHIP_RESPONSE", Value = 1725)]
        MSGID_ZONE_GUILD_GETWORSHIP_RESPONSE = 1725,
        /// <summary>
        /// 1726 to 1729 are unassigned between the worship pairs and this fetch pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGUILD_REQUEST", Value = 1730)]
        MSGID_ZONE_FETCHGUILD_REQUEST = 1730,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGUILD_RESPONSE", Value = 1731)]
        MSGID_ZONE_FETCHGUILD_RESPONSE = 1731,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_NEWGUILDEVT_NOTIFY", Value = 1732)]
        MSGID_ZONE_GUILD_NEWGUILDEVT_NOTIFY = 1732,
        /// <summary>
        /// A FETCHSELF response at 1733 has no FETCHSELF request beside it. Its request, if any,
        /// does not use an adjacent number.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_FETCHSELF_RESPONSE", Value = 1733)]
        MSGID_ZONE_GUILD_FETCHSELF_RESPONSE = 1733,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_NEWAPPLY_NOTIFY", Value = 1734)]
        MSGID_ZONE_GUILD_NEWAPPLY_NOTIFY = 1734,
        /// <summary>
        /// Approval notify 1735 is separate from the reply 1715.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPROVAL_NOTIFY", Value = 1735)]
        MSGID_ZONE_GUILD_APPROVAL_NOTIFY = 1735,
        

        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CANCELAPPLY_REQUEST", Value = 1736)]
        MSGID_ZONE_GUILD_CANCELAPPLY_REQUEST = 1736,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CANCELAPPLY_RESPONSE", Value = 1737)]
        MSGID_ZONE_GUILD_CANCELAPPLY_RESPONSE = 1737,
        /// <summary>
        /// Cancel notify 1738 follows the cancel pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CANCELAPPLY_NOTIFY", Value = 1738)]
        MSGID_ZONE_GUILD_CANCELAPPLY_NOTIFY = 1738,

        
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_GUILDAPPLYLIST_REQUEST", Value = 1739)]
        MSGID_ZONE_GUILD_GUILDAPPLYLIST_REQUEST = 1739,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_GUILDAPPLYLIST_RESPONSE", Value = 1740)]
        MSGID_ZONE_GUILD_GUILDAPPLYLIST_RESPONSE = 1740,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_MEMBERLIST_REQUEST", Value = 1741)]
        MSGID_ZONE_GUILD_MEMBERLIST_REQUEST = 1741,
        /// <summary>
        /// Member list reply 1742 is SI_NEW_GUILD_MEMBER.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_MEMBERLIST_RESPONSE", Value = 1742)]
        MSGID_ZONE_GUILD_MEMBERLIST_RESPONSE = 1742,
        /// <summary>
        /// The apply list pairs 1739 and 1743 are separate.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPLYPLYLIST_REQUEST", Value = 1743)]
        MSGID_ZONE_GUILD_APPLYPLYLIST_REQUEST = 1743,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_APPLYPLYLIST_RESPONSE", Value = 1744)]
        MSGID_ZONE_GUILD_APPLYPLYLIST_RESPONSE = 1744,
        /// <summary>
        /// The worship info pair is separate from 1722.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_WORSHIPINFO_REQUEST", Value = 1745)]
        MSGID_ZONE_WORSHIPINFO_REQUEST = 1745,
        [ProtoEnum(Name = @"MSGID_ZONE_WORSHIPINFO_RESPONSE", Value = 1746)]
        MSGID_ZONE_WORSHIPINFO_RESPONSE = 1746,

        
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_DISMISS_REQUEST", Value = 1747)]
        MSGID_ZONE_GUILD_DISMISS_REQUEST = 1747,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_DISMISS_RESPONSE", Value = 1748)]
        MSGID_ZONE_GUILD_DISMISS_RESPONSE = 1748,

        
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CHANGEFLAG_REQUEST", Value = 1749)]
        MSGID_ZONE_GUILD_CHANGEFLAG_REQUEST = 1749,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_CHANGEFLAG_RESPONSE", Value = 1750)]
        MSGID_ZONE_GUILD_CHANGEFLAG_RESPONSE = 1750,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_DEALALLAPPLY_REQUEST", Value = 1751)]
        MSGID_ZONE_GUILD_DEALALLAPPLY_REQUEST = 1751,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_DEALALLAPPLY_RESPONSE", Value = 1752)]
        MSGID_ZONE_GUILD_DEALALLAPPLY_RESPONSE = 1752,
        
        /// <summary>
        /// The red point notifies 1753 and 1849 are separate numbers.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RED_POINT_NOTIFY", Value = 1753)]
        MSGID_ZONE_RED_POINT_NOTIFY = 1753,
        
        
        /// <summary>
        /// 1754 and 1755 are unassigned between the red-point notify and the WORLD guild block.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDLIST_REQUEST", Value = 1756)]
        MSGID_WORLD_FETCHGUILDLIST_REQUEST = 1756,
        /// <summary>
        /// The WORLD guild pairs 1756 to 1769 differ from the zone pairs.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDLIST_RESPONSE", Value = 1757)]
        MSGID_WORLD_FETCHGUILDLIST_RESPONSE = 1757,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDINFO_REQUEST", Value = 1758)]
        MSGID_WORLD_FETCHGUILDINFO_REQUEST = 1758,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDINFO_RESPONSE", Value = 1759)]
        MSGID_WORLD_FETCHGUILDINFO_RESPONSE = 1759,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILD_REQUEST", Value = 1760)]
        MSGID_WORLD_CREATEGUILD_REQUEST = 1760,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILD_RESPONSE", Value = 1761)]
        MSGID_WORLD_CREATEGUILD_RESPONSE = 1761,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILD_REQUEST", Value = 1762)]
        MSGID_WORLD_UPDATEGUILD_REQUEST = 1762,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILD_RESPONSE", Value = 1763)]
        MSGID_WORLD_UPDATEGUILD_RESPONSE = 1763,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATESELFGUILD_REQUEST", Value = 1764)]
        MSGID_WORLD_UPDATESELFGUILD_REQUEST = 1764,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATESELFGUILD_RESPONSE", Value = 1765)]
        MSGID_WORLD_UPDATESELFGUILD_RESPONSE = 1765,
        [ProtoEnum(Name = @"MSGID_WORLD_SEARCHGUILD_REQUEST", Value = 1766)]
        MSGID_WORLD_SEARCHGUILD_REQUEST = 1766,
        [ProtoEnum(Name = @"MSGID_WORLD_SEARCHGUILD_RESPONSE", Value = 1767)]
        MSGID_WORLD_SEARCHGUILD_RESPONSE = 1767,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILD_REQUEST", Value = 1768)]
        MSGID_WORLD_DELETEGUILD_REQUEST = 1768,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILD_RESPONSE", Value = 1769)]
        MSGID_WORLD_DELETEGUILD_RESPONSE = 1769,
        
        
        /// <summary>
        /// 1770 and 1771 are two requests in a row. The response to the second one, 1771, appears
        /// further on at 1777.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GMFORBIDENTOROLE_REQUEST", Value = 1770)]
        MSGID_ZONE_GMFORBIDENTOROLE_REQUEST = 1770,
        [ProtoEnum(Name = @"MSGID_ZONE_CLOSEXINGE_REQUEST", Value = 1771)]
        MSGID_ZONE_CLOSEXINGE_REQUEST = 1771,
        
        /// <summary>
        /// This entry has no REQUEST, RESPONSE or NOTIFY suffix, and its prefix is spelled WORL.
        /// Both the member and the Name string must keep this form to match the peer.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORL_UPDATETOKENINFO", Value = 1772)]
        MSGID_WORL_UPDATETOKENINFO = 1772,
        
        [ProtoEnum(Name = @"MSGID_ZONE_BUYFUNCUSETIME_REQUEST", Value = 1773)]
        MSGID_ZONE_BUYFUNCUSETIME_REQUEST = 1773,
        /// <summary>
        /// Function buy reply 1774 has six aliases: FuncBuy, MSG_BUY_FUNC_USE_TIME_RES,
        /// MSG_RES_PVP_COUNT_BUY, RESPONE_RECOVER_VIP_FUNC_COUNT, ZONE_ADDMASTERFIGHTLIMIT_RESPONSE
        /// and _ID_SC_QF_BUY_COUNT_RESULT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BUYFUNCUSETIME_RESPONSE", Value = 1774)]
        MSGID_ZONE_BUYFUNCUSETIME_RESPONSE = 1774,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GETDAILYTASKREWARD_REQUEST", Value = 1775)]
        MSGID_ZONE_GETDAILYTASKREWARD_REQUEST = 1775,
        /// <summary>
        /// Daily task reward reply 1776 is ZONE_LIST_VIT_TASK.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE", Value = 1776)]
        MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE = 1776,
        
        /// <summary>
        /// This is the response to the request at 1771, placed here in numeric order, not beside
        /// its request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLOSEXINGE_RESPONSE", Value = 1777)]
        MSGID_ZONE_CLOSEXINGE_RESPONSE = 1777,
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHPVPSTORE_REQUEST", Value = 1778)]
        MSGID_ZONE_FRESHPVPSTORE_REQUEST = 1778,
        /// <summary>
        /// PVP store refresh reply 1779 is MSG_RES_PVP_FLUSH_SERIES_BUYGOODS.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHPVPSTORE_RESPONSE", Value = 1779)]
        MSGID_ZONE_FRESHPVPSTORE_RESPONSE = 1779,
        /// <summary>
        /// Store info notify 1780 is Request_PVPStore_List and Zone_PVPStoreInfo_Notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVPSTOREINFO_NOTIFY", Value = 1780)]
        MSGID_ZONE_PVPSTOREINFO_NOTIFY = 1780,
        
        [ProtoEnum(Name = @"MSGID_ZONE_BUYWRESTCOUNT_REQUEST", Value = 1781)]
        MSGID_ZONE_BUYWRESTCOUNT_REQUEST = 1781,
        [ProtoEnum(Name = @"MSGID_ZONE_BUYWRESTCOUNT_RESPONSE", Value = 1782)]
        MSGID_ZONE_BUYWRESTCOUNT_RESPONSE = 1782,
        /// <summary>
        /// Wrest notify 1783 is SNOTIFY_FIGHT_COUNT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_WRESTREVOVERTIME_NOTIFY", Value = 1783)]
        MSGID_ZONE_WRESTREVOVERTIME_NOTIFY = 1783,

        
        /// <summary>
        /// 1784 to 1789 are unassigned between the wrest-count notify and the black-market block.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BLACKMARKET_REQUEST", Value = 1790)]
        MSGID_ZONE_BLACKMARKET_REQUEST = 1790,
        [ProtoEnum(Name = @"MSGID_ZONE_BLACKMARKET_RESPONSE", Value = 1791)]
        MSGID_ZONE_BLACKMARKET_RESPONSE = 1791,
        [ProtoEnum(Name = @"MSGID_ZONE_BUYBLACKMARKET_REQUEST", Value = 1792)]
        MSGID_ZONE_BUYBLACKMARKET_REQUEST = 1792,
        /// <summary>
        /// Black market buy reply 1793 is Zone_BuyBlackMarket_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BUYBLACKMARKET_RESPONSE", Value = 1793)]
        MSGID_ZONE_BUYBLACKMARKET_RESPONSE = 1793,
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBLACKMARKET_REQUEST", Value = 1794)]
        MSGID_ZONE_UPDATEBLACKMARKET_REQUEST = 1794,
        /// <summary>
        /// Black market update reply 1795 is Zone_RefreshBlackMarket_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBLACKMARKET_RESPONSE", Value = 1795)]
        MSGID_ZONE_UPDATEBLACKMARKET_RESPONSE = 1795,
        /// <summary>
        /// Black market notify 1796 is MSG_Zone_UpdateBlackMarket_Notify and
        /// Zone_BlackMarketNotify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY", Value = 1796)]
        MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY = 1796,
        
        /// <summary>
        /// The GM mail request 1797 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CREATEMAILBYGM_REQUEST", Value = 1797)]
        MSGID_ZONE_CREATEMAILBYGM_REQUEST = 1797,
        
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHORDER_REQUEST", Value = 1798)]
        MSGID_WORLD_FETCHORDER_REQUEST = 1798,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHORDER_RESPONSE", Value = 1799)]
        MSGID_WORLD_FETCHORDER_RESPONSE = 1799,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATECHARGE_NOTIFY", Value = 1800)]
        MSGID_WORLD_UPDATECHARGE_NOTIFY = 1800,
        [ProtoEnum(Name = @"MSGID_ZONE_RELOGIN_REQUEST", Value = 1801)]
        MSGID_ZONE_RELOGIN_REQUEST = 1801,
        /// <summary>
        /// Relogin reply 1802 is PMI_ReconnectSuccess, RELOGIN_FINISH and
        /// tagMsgID_Relogin_Cue_Resp.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RELOGIN_RESPONSE", Value = 1802)]
        MSGID_ZONE_RELOGIN_RESPONSE = 1802,
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARPVPCD_REQUEST", Value = 1803)]
        MSGID_ZONE_CLEARPVPCD_REQUEST = 1803,
        /// <summary>
        /// PVP CD reply 1804 is MSG_RES_PVP_SET_RESET_CD_CHANGE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARPVPCD_RESPONSE", Value = 1804)]
        MSGID_ZONE_CLEARPVPCD_RESPONSE = 1804,
        /// <summary>
        /// The mail-table response 1805 comes before its request, 1813. Here the request is the
        /// higher number, so the usual "response is request plus one" rule does not hold for this
        /// pair.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHMAILTABLE_RESPONSE", Value = 1805)]
        MSGID_ZONE_FETCHMAILTABLE_RESPONSE = 1805,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHONEMAIL_REQUEST", Value = 1806)]
        MSGID_ZONE_FETCHONEMAIL_REQUEST = 1806,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHONEMAIL_RESPONSE", Value = 1807)]
        MSGID_ZONE_FETCHONEMAIL_RESPONSE = 1807,
        /// <summary>
        /// The mail status request 1808 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATEMAILSTATU_REQUEST", Value = 1808)]
        MSGID_ZONE_UPDATEMAILSTATU_REQUEST = 1808,
        
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHLEVELUIN_REQUEST", Value = 1809)]
        MSGID_WORLD_FETCHLEVELUIN_REQUEST = 1809,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHLEVELUIN_RESPONSE", Value = 1810)]
        MSGID_WORLD_FETCHLEVELUIN_RESPONSE = 1810,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATELEVELSTATU_NOTIFY", Value = 1811)]
        MSGID_WORLD_UPDATELEVELSTATU_NOTIFY = 1811,
        
        /// <summary>
        /// The new mail request 1812 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_ADDNEWMAIL_REQUEST", Value = 1812)]
        MSGID_WORLD_ADDNEWMAIL_REQUEST = 1812,
        
        /// <summary>
        /// This is the request paired with the response at 1805. 1814 after it is a different
        /// request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHMAILTABLE_REQUEST", Value = 1813)]
        MSGID_ZONE_FETCHMAILTABLE_REQUEST = 1813,
        /// <summary>
        /// Revoke requests 1814 and 1815 and the notify 1826 are separate.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REVOKEMAIL_REQUEST", Value = 1814)]
        MSGID_ZONE_REVOKEMAIL_REQUEST = 1814,
        
        [ProtoEnum(Name = @"MSGID_MAIL_REVOKEMAIL_REQUEST", Value = 1815)]
        MSGID_MAIL_REVOKEMAIL_REQUEST = 1815,
        
        [ProtoEnum(Name = @"MSGID_ZONE_IMDTCOMPOSE_REQUEST", Value = 1816)]
        MSGID_ZONE_IMDTCOMPOSE_REQUEST = 1816,
        /// <summary>
        /// Compose reply 1817 is CS_REQ_COST_FRAG_INIMT_UPDATE_LEVEL.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_IMDTCOMPOSE_RESPONSE", Value = 1817)]
        MSGID_ZONE_IMDTCOMPOSE_RESPONSE = 1817,
        [ProtoEnum(Name = @"MSGID_ZONE_FINCOMPOSE_NOTIFY", Value = 1818)]
        MSGID_ZONE_FINCOMPOSE_NOTIFY = 1818,
        
        /// <summary>
        /// Clear notify 1819 is MSG_RES_RESET_PVP_COUNT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARFUNCBUYRECORD_NOTIFY", Value = 1819)]
        MSGID_ZONE_CLEARFUNCBUYRECORD_NOTIFY = 1819,
        /// <summary>
        /// Cross reset notify 1820 is E_ZONE_NTF_TRIAL_FIGHT_COUNT.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_PVECROSSRESET_NOTIFY", Value = 1820)]
        MSGID_ZONE_PVECROSSRESET_NOTIFY = 1820,
        /// <summary>
        /// The mail request 1821 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ALLROELMAIL_REQUEST", Value = 1821)]
        MSGID_ZONE_ALLROELMAIL_REQUEST = 1821,
        
        [ProtoEnum(Name = @"MSGID_ZONE_ACHIEVEMENTUPDATE_NOTIFY", Value = 1822)]
        MSGID_ZONE_ACHIEVEMENTUPDATE_NOTIFY = 1822,
        [ProtoEnum(Name = @"MSGID_ZONE_GETACHIEVEMENTREWARD_REQUEST", Value = 1823)]
        MSGID_ZONE_GETACHIEVEMENTREWARD_REQUEST = 1823,
        /// <summary>
        /// Achievement reply 1824 is SC_GET_ACHIEVEMENT_REWARD_NOTIC.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETACHIEVEMENTREWARD_RESPONSE", Value = 1824)]
        MSGID_ZONE_GETACHIEVEMENTREWARD_RESPONSE = 1824,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTIVEACHIEVEMENT_NOTIFY", Value = 1825)]
        MSGID_ZONE_ACTIVEACHIEVEMENT_NOTIFY = 1825,
        
        /// <summary>
        /// Revoke notify 1826 is Zone_RecCallbackMailMsg_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_REVOKEMAIL_NOTIFY", Value = 1826)]
        MSGID_ZONE_REVOKEMAIL_NOTIFY = 1826,
        
        /// <summary>
        /// Six anabasis pairs run 1827 to 1838.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_RESETANABASIS_REQUEST", Value = 1827)]
        MSGID_ZONE_RESETANABASIS_REQUEST = 1827,
        [ProtoEnum(Name = @"MSGID_ZONE_RESETANABASIS_RESPONSE", Value = 1828)]
        MSGID_ZONE_RESETANABASIS_RESPONSE = 1828,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTANABASIS_REQUEST", Value = 1829)]
        MSGID_ZONE_STARTANABASIS_REQUEST = 1829,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTANABASIS_RESPONSE", Value = 1830)]
        MSGID_ZONE_STARTANABASIS_RESPONSE = 1830,
        [ProtoEnum(Name = @"MSGID_ZONE_FINANABASIS_REQUEST", Value = 1831)]
        MSGID_ZONE_FINANABASIS_REQUEST = 1831,
        [ProtoEnum(Name = @"MSGID_ZONE_FINANABASIS_RESPONSE", Value = 1832)]
        MSGID_ZONE_FINANABASIS_RESPONSE = 1832,
        [ProtoEnum(Name = @"MSGID_ZONE_GETAWARDANABASIS_REQUEST", Value = 1833)]
        MSGID_ZONE_GETAWARDANABASIS_REQUEST = 1833,
        [ProtoEnum(Name = @"MSGID_ZONE_GETAWARDANABASIS_RESPONSE", Value = 1834)]
        MSGID_ZONE_GETAWARDANABASIS_RESPONSE = 1834,
        [ProtoEnum(Name = @"MSGID_ZONE_BUYANABASIS_REQUEST", Value = 1835)]
        MSGID_ZONE_BUYANABASIS_REQUEST = 1835,
        /// <summary>
        /// Buy reply 1836 is Request_PVPStore_Buy.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BUYANABASIS_RESPONSE", Value = 1836)]
        MSGID_ZONE_BUYANABASIS_RESPONSE = 1836,
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHSTOREANABASIS_REQUEST", Value = 1837)]
        MSGID_ZONE_FRESHSTOREANABASIS_REQUEST = 1837,
        [ProtoEnum(Name = @"MSGID_ZONE_FRESHSTOREANABASIS_RESPONSE", Value = 1838)]
        MSGID_ZONE_FRESHSTOREANABASIS_RESPONSE = 1838,
        
        [ProtoEnum(Name = @"MSGID_REGAUTH_GMNOTICE_REQUEST", Value = 1839)]
        MSGID_REGAUTH_GMNOTICE_REQUEST = 1839,
        /// <summary>
        /// Notice notify 1840 is SERVER_BOARD_NOTIFY.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_REGAUTH_NOTICE_NOTIFY", Value = 1840)]
        MSGID_REGAUTH_NOTICE_NOTIFY = 1840,
        [ProtoEnum(Name = @"MSGID_REGAUTH_LOADNOTICE_REQUEST", Value = 1841)]
        MSGID_REGAUTH_LOADNOTICE_REQUEST = 1841,
        [ProtoEnum(Name = @"MSGID_REGAUTH_LOADNOTICE_RESPONSE", Value = 1842)]
        MSGID_REGAUTH_LOADNOTICE_RESPONSE = 1842,
        
        [ProtoEnum(Name = @"MSGID_ZONE_NEWEQUIPREFINE_REQUEST", Value = 1843)]
        MSGID_ZONE_NEWEQUIPREFINE_REQUEST = 1843,
        /// <summary>
        /// Refine reply 1844 is MSG_EQUIPMENT_REFINE and MSG_EQUIP_REFINE_ACK.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_NEWEQUIPREFINE_RESPONSE", Value = 1844)]
        MSGID_ZONE_NEWEQUIPREFINE_RESPONSE = 1844,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GM_ACTIVITYLIST_REQUEST", Value = 1845)]
        MSGID_ZONE_GM_ACTIVITYLIST_REQUEST = 1845,
        [ProtoEnum(Name = @"MSGID_ZONE_GM_ACTIVITYLIST_RESPONSE", Value = 1846)]
        MSGID_ZONE_GM_ACTIVITYLIST_RESPONSE = 1846,
        [ProtoEnum(Name = @"MSGID_ZONE_GM_CHANGEACTIVITY_NOTIFY", Value = 1847)]
        MSGID_ZONE_GM_CHANGEACTIVITY_NOTIFY = 1847,
        [ProtoEnum(Name = @"MSGID_ZONE_GM_ADDACTIVITY_NOTIFY", Value = 1848)]
        MSGID_ZONE_GM_ADDACTIVITY_NOTIFY = 1848,

        [ProtoEnum(Name = @"MSGID_ZONE_REDPOINT_NOTIFY", Value = 1849)]
        MSGID_ZONE_REDPOINT_NOTIFY = 1849,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDFIGHTVALUERANK_REQUEST", Value = 1850)]
        MSGID_ZONE_GUILDFIGHTVALUERANK_REQUEST = 1850,
        /// <summary>
        /// Guild rank reply 1851 is SC_FIGHT_GUILDFIGHT_ORDER.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDFIGHTVALUERANK_RESPONSE", Value = 1851)]
        MSGID_ZONE_GUILDFIGHTVALUERANK_RESPONSE = 1851,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTSCORERANK_REQUEST", Value = 1852)]
        MSGID_ZONE_ACTSCORERANK_REQUEST = 1852,
        /// <summary>
        /// Score rank reply 1853 is ID_QMSG_RP_NEWTIMELIMIT_TREASURE_SCORELIST.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACTSCORERANK_RESPONSE", Value = 1853)]
        MSGID_ZONE_ACTSCORERANK_RESPONSE = 1853,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTEXTRACTREWARD_REQUEST", Value = 1854)]
        MSGID_ZONE_ACTEXTRACTREWARD_REQUEST = 1854,
        /// <summary>
        /// Extract reply 1855 is ID_QMSG_RP_NEWTIMELIMIT_TREASURE_EXTRACT_TREASURE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACTEXTRACTREWARD_RESPONSE", Value = 1855)]
        MSGID_ZONE_ACTEXTRACTREWARD_RESPONSE = 1855,
        [ProtoEnum(Name = @"MSGID_ZONE_GETACTRANKREWARD_REQUEST", Value = 1856)]
        MSGID_ZONE_GETACTRANKREWARD_REQUEST = 1856,
        /// <summary>
        /// Rank reward reply 1857 is ID_GC_GET_SCORE_REWARD_ACK.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETACTRANKREWARD_RESPONSE", Value = 1857)]
        MSGID_ZONE_GETACTRANKREWARD_RESPONSE = 1857,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTEXCHANGE_REQUEST", Value = 1858)]
        MSGID_ZONE_ACTEXCHANGE_REQUEST = 1858,
        /// <summary>
        /// Exchange reply 1859 is ACT_CONVERT_RES and ACT_SPEC_CONVERT_RES.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACTEXCHANGE_RESPONSE", Value = 1859)]
        MSGID_ZONE_ACTEXCHANGE_RESPONSE = 1859,
        /// <summary>
        /// First notify 1860 is CGSetFirstTag.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FIRST_NOTIFY", Value = 1860)]
        MSGID_ZONE_FIRST_NOTIFY = 1860,
        [ProtoEnum(Name = @"MSGID_ZONE_ACTEXCHANGEINFO_NOTIFY", Value = 1861)]
        MSGID_ZONE_ACTEXCHANGEINFO_NOTIFY = 1861,
        [ProtoEnum(Name = @"MSGID_ZONE_ARCHINFO_NOTIFY", Value = 1862)]
        MSGID_ZONE_ARCHINFO_NOTIFY = 1862,

        [ProtoEnum(Name = @"MSGID_ZONE_ARCHEXTRACT_REQUEST", Value = 1863)]
        MSGID_ZONE_ARCHEXTRACT_REQUEST = 1863,
        /// <summary>
        /// Extract reply 1864 is Zone_ArchExtract_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ARCHEXTRACT_RESPONSE", Value = 1864)]
        MSGID_ZONE_ARCHEXTRACT_RESPONSE = 1864,
        [ProtoEnum(Name = @"MSGID_ZONE_SETATTACKFORM_REQUEST", Value = 1865)]
        MSGID_ZONE_SETATTACKFORM_REQUEST = 1865,
        /// <summary>
        /// Attack form reply 1866 is SATTACKCITYRESULTPRC and Zone_NotifyChallengeAddr_NTF.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SETATTACKFORM_RESPONSE", Value = 1866)]
        MSGID_ZONE_SETATTACKFORM_RESPONSE = 1866,
        /// <summary>
        /// Lineup notify 1867 is ID_S2C_UPDATE_WAIT_LOGIN_QUEUE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LINEUPINFO_NOTIFY", Value = 1867)]
        MSGID_ZONE_LINEUPINFO_NOTIFY = 1867,
        [ProtoEnum(Name = @"MSGID_ZONE_CANCELLINEUP_REQUEST", Value = 1868)]
        MSGID_ZONE_CANCELLINEUP_REQUEST = 1868,
        [ProtoEnum(Name = @"MSGID_ZONE_CANCELLINEUP_RESPONSE", Value = 1869)]
        MSGID_ZONE_CANCELLINEUP_RESPONSE = 1869,

        [ProtoEnum(Name = @"MSGID_ZONE_QUERY_UIN_REQUEST", Value = 1870)]
        MSGID_ZONE_QUERY_UIN_REQUEST = 1870,
        [ProtoEnum(Name = @"MSGID_ZONE_QUERY_UIN_RESPONSE", Value = 1871)]
        MSGID_ZONE_QUERY_UIN_RESPONSE = 1871,
        /// <summary>
        /// Entry 1872 has no suffix.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATE_LASTDAY", Value = 1872)]
        MSGID_ZONE_UPDATE_LASTDAY = 1872,
        [ProtoEnum(Name = @"MSGID_ZONE_DAILYFREEFMTIMES_NOTIFY", Value = 1873)]
        MSGID_ZONE_DAILYFREEFMTIMES_NOTIFY = 1873,
        [ProtoEnum(Name = @"MSGID_ZONE_WEEKAWARDSTATE_NOTIFY", Value = 1874)]
        MSGID_ZONE_WEEKAWARDSTATE_NOTIFY = 1874,
        [ProtoEnum(Name = @"MSGID_ZONE_HERO_BREACH_REQUEST", Value = 1875)]
        MSGID_ZONE_HERO_BREACH_REQUEST = 1875,
        /// <summary>
        /// Breach reply 1876 is MSG_PRO_LVLUP_LUCKY_IDOL_SEND and ZONE_HERO_BREACH_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_HERO_BREACH_RESPONSE", Value = 1876)]
        MSGID_ZONE_HERO_BREACH_RESPONSE = 1876,

        /// <summary>
        /// The friend fight start and finish pairs are split by 1879 and 1880.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_STARTFIGHTFRIEND_REQUEST", Value = 1877)]
        MSGID_ZONE_STARTFIGHTFRIEND_REQUEST = 1877,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTFIGHTFRIEND_RESPONSE", Value = 1878)]
        MSGID_ZONE_STARTFIGHTFRIEND_RESPONSE = 1878,
        [ProtoEnum(Name = @"MSGID_ZONE_ANABASISSWEEP_REQUEST", Value = 1879)]
        MSGID_ZONE_ANABASISSWEEP_REQUEST = 1879,
        [ProtoEnum(Name = @"MSGID_ZONE_ANABASISSWEEP_RESPONSE", Value = 1880)]
        MSGID_ZONE_ANABASISSWEEP_RESPONSE = 1880,
        [ProtoEnum(Name = @"MSGID_ZONE_FINISHFIGHTFRIEND_REQUEST", Value = 1881)]
        MSGID_ZONE_FINISHFIGHTFRIEND_REQUEST = 1881,
        [ProtoEnum(Name = @"MSGID_ZONE_FINISHFIGHTFRIEND_RESPONSE", Value = 1882)]
        MSGID_ZONE_FINISHFIGHTFRIEND_RESPONSE = 1882,


        /// <summary>
        /// The global-mail fetch also has its response, 1883, numbered below its request, 1886.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGLOBALMAIL_RESPONSE", Value = 1883)]
        MSGID_ZONE_FETCHGLOBALMAIL_RESPONSE = 1883,
        [ProtoEnum(Name = @"MSGID_ZONE_REVOKE_GLOBALMAIL_NOTIFY", Value = 1884)]
        MSGID_ZONE_REVOKE_GLOBALMAIL_NOTIFY = 1884,
        /// <summary>
        /// The global mail request 1885 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ADDNEW_GLOBALMAIL_REQUEST", Value = 1885)]
        MSGID_ZONE_ADDNEW_GLOBALMAIL_REQUEST = 1885,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHGLOBALMAIL_REQUEST", Value = 1886)]
        MSGID_ZONE_FETCHGLOBALMAIL_REQUEST = 1886,

        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDCOMBATTIMES_NOTIFY", Value = 1887)]
        MSGID_ZONE_FRIENDCOMBATTIMES_NOTIFY = 1887,
        [ProtoEnum(Name = @"MSGID_ZONE_NEWCOMBATRECORD_NOTIFY", Value = 1888)]
        MSGID_ZONE_NEWCOMBATRECORD_NOTIFY = 1888,
        [ProtoEnum(Name = @"MSGID_ZONE_FIGHTVERIFY_NOTIFY", Value = 1889)]
        MSGID_ZONE_FIGHTVERIFY_NOTIFY = 1889,
        /// <summary>
        /// The numbering jumps from 1890 straight to 1991. Everything from 1891 to 1990 is
        /// unassigned, and the entries that follow continue from 1991.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDLIST_RESPONSE", Value = 1890)]
        MSGID_ZONE_FRIENDLIST_RESPONSE = 1890,
        /// <summary>
        /// 1991 directly follows 1890 in this file. Code that walks identifiers by range or counts
        /// entries must not assume the values are dense.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDEVTLIST_RESPONSE", Value = 1991)]
        MSGID_ZONE_FRIENDEVTLIST_RESPONSE = 1991,
        /// <summary>
        /// Replies 1890, 1991 and 1992 have no requests.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FRIENDCOMBATRECORDLIST_RESPONSE", Value = 1992)]
        MSGID_ZONE_FRIENDCOMBATRECORDLIST_RESPONSE = 1992,
        [ProtoEnum(Name = @"MSGID_ZONE_SUMMARYLIST_NOTIFY", Value = 1993)]
        MSGID_ZONE_SUMMARYLIST_NOTIFY = 1993,
        /// <summary>
        /// The WORLD friend pairs 1994 to 2007 keep plus one.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHFRIENDCOMBAT_REQUEST", Value = 1994)]
        MSGID_WORLD_FETCHFRIENDCOMBAT_REQUEST = 1994,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHFRIENDCOMBAT_RESPONSE", Value = 1995)]
        MSGID_WORLD_FETCHFRIENDCOMBAT_RESPONSE = 1995,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIENDCOMBAT_REQUEST", Value = 1996)]
        MSGID_WORLD_CREATEFRIENDCOMBAT_REQUEST = 1996,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIENDCOMBAT_RESPONSE", Value = 1997)]
        MSGID_WORLD_CREATEFRIENDCOMBAT_RESPONSE = 1997,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHFRIENDLIST_REQUEST", Value = 1998)]
        MSGID_WORLD_FETCHFRIENDLIST_REQUEST = 1998,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHFRIENDLIST_RESPONSE", Value = 1999)]
        MSGID_WORLD_FETCHFRIENDLIST_RESPONSE = 1999,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIEND_REQUEST", Value = 2000)]
        MSGID_WORLD_CREATEFRIEND_REQUEST = 2000,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIEND_RESPONSE", Value = 2001)]
        MSGID_WORLD_CREATEFRIEND_RESPONSE = 2001,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEFRIEND_REQUEST", Value = 2002)]
        MSGID_WORLD_DELETEFRIEND_REQUEST = 2002,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEFRIEND_RESPONSE", Value = 2003)]
        MSGID_WORLD_DELETEFRIEND_RESPONSE = 2003,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIENDEVT_REQUEST", Value = 2004)]
        MSGID_WORLD_CREATEFRIENDEVT_REQUEST = 2004,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEFRIENDEVT_RESPONSE", Value = 2005)]
        MSGID_WORLD_CREATEFRIENDEVT_RESPONSE = 2005,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEFRIENDEVT_REQUEST", Value = 2006)]
        MSGID_WORLD_DELETEFRIENDEVT_REQUEST = 2006,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEFRIENDEVT_RESPONSE", Value = 2007)]
        MSGID_WORLD_DELETEFRIENDEVT_RESPONSE = 2007,


        [ProtoEnum(Name = @"MSGID_ZONE_MINETREASURE_REQUEST", Value = 2008)]
        MSGID_ZONE_MINETREASURE_REQUEST = 2008,
        /// <summary>
        /// Mine treasure reply 2009 has six aliases.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_MINETREASURE_RESPONSE", Value = 2009)]
        MSGID_ZONE_MINETREASURE_RESPONSE = 2009,
        [ProtoEnum(Name = @"MSGID_ZONE_ACKINVITE_REQUEST", Value = 2010)]
        MSGID_ZONE_ACKINVITE_REQUEST = 2010,
        /// <summary>
        /// Invite reply 2011 is MSG_ID_TREASURE_INVITE_ACK.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_ACKINVITE_RESPONSE", Value = 2011)]
        MSGID_ZONE_ACKINVITE_RESPONSE = 2011,
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGEMINEFORM_REQUEST", Value = 2012)]
        MSGID_ZONE_CHANGEMINEFORM_REQUEST = 2012,
        /// <summary>
        /// Mine form reply 2013 is MSG_ID_TREASURE_MODIFY_FORM and Zone_ChangeMineForm_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGEMINEFORM_RESPONSE", Value = 2013)]
        MSGID_ZONE_CHANGEMINEFORM_RESPONSE = 2013,
        [ProtoEnum(Name = @"MSGID_ZONE_GETMINEAWARD_REQUEST", Value = 2014)]
        MSGID_ZONE_GETMINEAWARD_REQUEST = 2014,
        /// <summary>
        /// Mine award reply 2015 is MSG_ID_TREASURE_MINE_GET and
        /// Zone_GetMineTreasureAward_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GETMINEAWARD_RESPONSE", Value = 2015)]
        MSGID_ZONE_GETMINEAWARD_RESPONSE = 2015,
        [ProtoEnum(Name = @"MSGID_ZONE_MINETREASURE_NOTIFY", Value = 2016)]
        MSGID_ZONE_MINETREASURE_NOTIFY = 2016,
        [ProtoEnum(Name = @"MSGID_ZONE_DEFHISTORY_NOTIFY", Value = 2017)]
        MSGID_ZONE_DEFHISTORY_NOTIFY = 2017,

        [ProtoEnum(Name = @"MSGID_ZONE_SEARCHTREASURE_REQUEST", Value = 2018)]
        MSGID_ZONE_SEARCHTREASURE_REQUEST = 2018,
        /// <summary>
        /// Search reply 2019 has four aliases.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_SEARCHTREASURE_RESPONSE", Value = 2019)]
        MSGID_ZONE_SEARCHTREASURE_RESPONSE = 2019,
        [ProtoEnum(Name = @"MSGID_ZONE_CHECKTREASUREFORM_REQUEST", Value = 2020)]
        MSGID_ZONE_CHECKTREASUREFORM_REQUEST = 2020,
        /// <summary>
        /// Form check reply 2021 is Zone_CheckTreasureForm_Response.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHECKTREASUREFORM_RESPONSE", Value = 2021)]
        MSGID_ZONE_CHECKTREASUREFORM_RESPONSE = 2021,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTROBTREASURE_REQUEST", Value = 2022)]
        MSGID_ZONE_STARTROBTREASURE_REQUEST = 2022,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTROBTREASURE_RESPONSE", Value = 2023)]
        MSGID_ZONE_STARTROBTREASURE_RESPONSE = 2023,
        [ProtoEnum(Name = @"MSGID_ZONE_FINROBTREASURE_REQUEST", Value = 2024)]
        MSGID_ZONE_FINROBTREASURE_REQUEST = 2024,
        [ProtoEnum(Name = @"MSGID_ZONE_FINROBTREASURE_RESPONSE", Value = 2025)]
        MSGID_ZONE_FINROBTREASURE_RESPONSE = 2025,
        [ProtoEnum(Name = @"MSGID_ZONE_ROBTREASURE_NOTIFY", Value = 2026)]
        MSGID_ZONE_ROBTREASURE_NOTIFY = 2026,
        /// <summary>
        /// Notify 2027 is separate from 1216.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_BEROBTREASURE_NOTIFY", Value = 2027)]
        MSGID_ZONE_BEROBTREASURE_NOTIFY = 2027,

        [ProtoEnum(Name = @"MSGID_ZONE_TAILOR_LEVELUP_REQUEST", Value = 2028)]
        MSGID_ZONE_TAILOR_LEVELUP_REQUEST = 2028,
        /// <summary>
        /// Level-up reply 2029 is ID_S2C_XIAOXIE_LEVELUP_NOTIFY and ZONE_TAILOR_LEVEL_UP_RESPONSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_TAILOR_LEVELUP_RESPONSE", Value = 2029)]
        MSGID_ZONE_TAILOR_LEVELUP_RESPONSE = 2029,

        [ProtoEnum(Name = @"MSGID_ZONE_INVAITETREASURE_REQUEST", Value = 2030)]
        MSGID_ZONE_INVAITETREASURE_REQUEST = 2030,
        /// <summary>
        /// Invite reply 2031 is MI_INVITE_SUCC_RET.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_INVAITETREASURE_RESPONSE", Value = 2031)]
        MSGID_ZONE_INVAITETREASURE_RESPONSE = 2031,

        [ProtoEnum(Name = @"MSGID_ZONE_GUILDCROSS_REQUEST", Value = 2032)]
        MSGID_ZONE_GUILDCROSS_REQUEST = 2032,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDCROSS_RESPONSE", Value = 2033)]
        MSGID_ZONE_GUILDCROSS_RESPONSE = 2033,
        [ProtoEnum(Name = @"MSGID_ZONE_OPENGUILDCROSS_REQUEST", Value = 2034)]
        MSGID_ZONE_OPENGUILDCROSS_REQUEST = 2034,
        [ProtoEnum(Name = @"MSGID_ZONE_OPENGUILDCROSS_RESPONSE", Value = 2035)]
        MSGID_ZONE_OPENGUILDCROSS_RESPONSE = 2035,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDCROSS_NOTIFY", Value = 2036)]
        MSGID_ZONE_GUILDCROSS_NOTIFY = 2036,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDRES_NOTIFY", Value = 2037)]
        MSGID_ZONE_GUILDRES_NOTIFY = 2037,

        /// <summary>
        /// Upload 2038 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CROSSHURT_UPLOAD", Value = 2038)]
        MSGID_ZONE_CROSSHURT_UPLOAD = 2038,

        [ProtoEnum(Name = @"MSGID_ZONE_GUILDCROSSHURTRANK_REQUEST", Value = 2039)]
        MSGID_ZONE_GUILDCROSSHURTRANK_REQUEST = 2039,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDCROSSHURTRANK_RESPONSE", Value = 2040)]
        MSGID_ZONE_GUILDCROSSHURTRANK_RESPONSE = 2040,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDBOOTYLIST_REQUEST", Value = 2041)]
        MSGID_ZONE_GUILDBOOTYLIST_REQUEST = 2041,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDBOOTYLIST_RESPONSE", Value = 2042)]
        MSGID_ZONE_GUILDBOOTYLIST_RESPONSE = 2042,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDBOOTY_NOTIFY", Value = 2043)]
        MSGID_ZONE_GUILDBOOTY_NOTIFY = 2043,
        /// <summary>
        /// The Name here ends in _REUQEST, so suffix checks miss it.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDAUCTION_REUQEST", Value = 2044)]
        MSGID_ZONE_GUILDAUCTION_REUQEST = 2044,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDAUCTION_RESPONSE", Value = 2045)]
        MSGID_ZONE_GUILDAUCTION_RESPONSE = 2045,

        /// <summary>
        /// Seven WORLD pairs run 2046 to 2059.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILDCROSS_REQUEST", Value = 2046)]
        MSGID_WORLD_CREATEGUILDCROSS_REQUEST = 2046,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILDCROSS_RESPONSE", Value = 2047)]
        MSGID_WORLD_CREATEGUILDCROSS_RESPONSE = 2047,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILDCROSSHURT_REQUEST", Value = 2048)]
        MSGID_WORLD_UPDATEGUILDCROSSHURT_REQUEST = 2048,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILDCROSSHURT_RESPONSE", Value = 2049)]
        MSGID_WORLD_UPDATEGUILDCROSSHURT_RESPONSE = 2049,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILDBOOTY_REQUEST", Value = 2050)]
        MSGID_WORLD_CREATEGUILDBOOTY_REQUEST = 2050,
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILDBOOTY_RESPONSE", Value = 2051)]
        MSGID_WORLD_CREATEGUILDBOOTY_RESPONSE = 2051,
        [ProtoEnum(Name = @"MSGID_WORLD_CLEARGUILDCROSSRANK_REQUEST", Value = 2052)]
        MSGID_WORLD_CLEARGUILDCROSSRANK_REQUEST = 2052,
        [ProtoEnum(Name = @"MSGID_WORLD_CLEARGUILDCROSSRANK_RESPONSE", Value = 2053)]
        MSGID_WORLD_CLEARGUILDCROSSRANK_RESPONSE = 2053,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILDAUCTION_REQUEST", Value = 2054)]
        MSGID_WORLD_DELETEGUILDAUCTION_REQUEST = 2054,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILDAUCTION_RESPONSE", Value = 2055)]
        MSGID_WORLD_DELETEGUILDAUCTION_RESPONSE = 2055,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILDBOOTY_REQUEST", Value = 2056)]
        MSGID_WORLD_UPDATEGUILDBOOTY_REQUEST = 2056,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEGUILDBOOTY_RESPONSE", Value = 2057)]
        MSGID_WORLD_UPDATEGUILDBOOTY_RESPONSE = 2057,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILDCROSS_REQUEST", Value = 2058)]
        MSGID_WORLD_DELETEGUILDCROSS_REQUEST = 2058,
        [ProtoEnum(Name = @"MSGID_WORLD_DELETEGUILDCROSS_RESPONSE", Value = 2059)]
        MSGID_WORLD_DELETEGUILDCROSS_RESPONSE = 2059,

        
        /// <summary>
        /// 2060 and 2061 are unassigned between the WORLD guild-cross block and the guild shop
        /// block.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SHOPBUY_REQUEST", Value = 2062)]
        MSGID_ZONE_GUILD_SHOPBUY_REQUEST = 2062,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SHOPBUY_RESPONSE", Value = 2063)]
        MSGID_ZONE_GUILD_SHOPBUY_RESPONSE = 2063,
        /// <summary>
        /// The shop refresh request at 2064 has no response beside it. 2065 is the shop load
        /// request.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST", Value = 2064)]
        MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST = 2064,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILD_SHOPLOAD_REQUEST", Value = 2065)]
        MSGID_ZONE_GUILD_SHOPLOAD_REQUEST = 2065,
        /// <summary>
        /// This name differs in letter case from its neighbours. protobuf-net maps by the Value,
        /// but anything that looks members up by the Name string is case-sensitive, so the exact
        /// form must match the peer.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_Zone_GUILD_SHOPLOAD_RESPONSE", Value = 2066)]
        MSGID_Zone_GUILD_SHOPLOAD_RESPONSE = 2066,
        /// <summary>
        /// The INVITE spelling here and the INVAITE spelling at 2030 are two distinct identifiers,
        /// 2067 and 2030. Neither can stand in for the other.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_INVITETREASURE_NOTIFY", Value = 2067)]
        MSGID_ZONE_INVITETREASURE_NOTIFY = 2067,

        [ProtoEnum(Name = @"MSGID_ZONE_CHECKTREASUREINFO_REQUEST", Value = 2068)]
        MSGID_ZONE_CHECKTREASUREINFO_REQUEST = 2068,
        [ProtoEnum(Name = @"MSGID_ZONE_CHECKTREASUREINFO_RESPONSE", Value = 2069)]
        MSGID_ZONE_CHECKTREASUREINFO_RESPONSE = 2069,
        /// <summary>
        /// State notify 2070 is Zone_ChangeTreasureState_Notify.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CHANGETREASURESTATE_NOTIFY", Value = 2070)]
        MSGID_ZONE_CHANGETREASURESTATE_NOTIFY = 2070,
        
        // 2071预留
        
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDBOOTYRECORD_REQUEST", Value = 2072)]
        MSGID_WORLD_FETCHGUILDBOOTYRECORD_REQUEST = 2072,
        /// <summary>
        /// The request paired with this response, 2072, is on the line above the previous
        /// attribute.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHGUILDBOOTYRECORD_RESPONSE", Value = 2073)]
        MSGID_WORLD_FETCHGUILDBOOTYRECORD_RESPONSE = 2073,
        /// <summary>
        /// Request 2074 has no reply.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_CREATEGUILDBOOTYRECORD_REQUEST", Value = 2074)]
        MSGID_WORLD_CREATEGUILDBOOTYRECORD_REQUEST = 2074,
        [ProtoEnum(Name = @"MSGID_ZONE_IMPEACHGUILDPRESIDENT_REQUEST", Value = 2075)]
        MSGID_ZONE_IMPEACHGUILDPRESIDENT_REQUEST = 2075,
        [ProtoEnum(Name = @"MSGID_ZONE_IMPEACHGUILDPRESIDENT_RESPONSE", Value = 2076)]
        MSGID_ZONE_IMPEACHGUILDPRESIDENT_RESPONSE = 2076,
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDAUCTIONRECORD_REQUEST", Value = 2077)]
        MSGID_ZONE_GUILDAUCTIONRECORD_REQUEST = 2077,
        /// <summary>
        /// Auction record reply 2078 is RESP_GUILD_BOOTY_INFO.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDAUCTIONRECORD_RESPONSE", Value = 2078)]
        MSGID_ZONE_GUILDAUCTIONRECORD_RESPONSE = 2078,
        /// <summary>
        /// Kick notify 2079 is separate from 1719.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GUILDKICKOUT_NOTIFY", Value = 2079)]
        MSGID_ZONE_GUILDKICKOUT_NOTIFY = 2079,
        
        
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGETRINKET_REQUEST", Value = 2080)]
        MSGID_ZONE_EXCHANGETRINKET_REQUEST = 2080,
        [ProtoEnum(Name = @"MSGID_ZONE_EXCHANGETRINKET_RESPONSE", Value = 2081)]
        MSGID_ZONE_EXCHANGETRINKET_RESPONSE = 2081,
        
        /// <summary>
        /// Login notifies 2082 and 2083 are RELOGIN_ROLE_DATA and RELOGIN_BAG_DATA.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGIN_HEROS_NOTIFY", Value = 2082)]
        MSGID_ZONE_LOGIN_HEROS_NOTIFY = 2082,
        [ProtoEnum(Name = @"MSGID_ZONE_LOGIN_ITEMS_NOTIFY", Value = 2083)]
        MSGID_ZONE_LOGIN_ITEMS_NOTIFY = 2083,
        [ProtoEnum(Name = @"MSGID_ZONE_LOGIN_FIGHTINFO_NOTIFY", Value = 2084)]
        MSGID_ZONE_LOGIN_FIGHTINFO_NOTIFY = 2084,
        /// <summary>
        /// The login data appears to be split: the heroes, items and fight-info notifies at 2082 to
        /// 2084 come alongside the 1304 and 1537 login responses, and 2085 requests the rest. A
        /// client waiting for login to finish has to account for each of these identifiers.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_LOGIN_OTHERINFO_REQUEST", Value = 2085)]
        MSGID_ZONE_LOGIN_OTHERINFO_REQUEST = 2085,
        
        [ProtoEnum(Name = @"MSGID_ZONE_GRAVE_REQUEST", Value = 2086)]
        MSGID_ZONE_GRAVE_REQUEST = 2086,
        /// <summary>
        /// Grave reply 2087 is Response_Grave.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_GRAVE_RESPONSE", Value = 2087)]
        MSGID_ZONE_GRAVE_RESPONSE = 2087,

        [ProtoEnum(Name = @"MSGID_ZONE_POSYCOMPOSE_REQUEST", Value = 2088)]
        MSGID_ZONE_POSYCOMPOSE_REQUEST = 2088,
        /// <summary>
        /// Posy compose reply 2089 is ZONE_POSY_COMPOSE.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_POSYCOMPOSE_RESPONSE", Value = 2089)]
        MSGID_ZONE_POSYCOMPOSE_RESPONSE = 2089,

        [ProtoEnum(Name = @"MSGID_ZONE_POSYCHANGE_REQUEST", Value = 2090)]
        MSGID_ZONE_POSYCHANGE_REQUEST = 2090,
        [ProtoEnum(Name = @"MSGID_ZONE_POSYCHANGE_RESPONSE", Value = 2091)]
        MSGID_ZONE_POSYCHANGE_RESPONSE = 2091,

        [ProtoEnum(Name = @"MSGID_ZONE_WEARPOSY_REQUEST", Value = 2092)]
        MSGID_ZONE_WEARPOSY_REQUEST = 2092,
        /// <summary>
        /// Wear reply 2093 is tagMsgID_Posy_RelatedInfo_ExchangePosy_Resp.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_WEARPOSY_RESPONSE", Value = 2093)]
        MSGID_ZONE_WEARPOSY_RESPONSE = 2093,
        
        /// <summary>
        /// The numbering jumps from 2093 to 2188. Values 2094 to 2187 are unassigned in this enum.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEQUALIFYINGSCORE_REQUEST", Value = 2188)]
        MSGID_WORLD_UPDATEQUALIFYINGSCORE_REQUEST = 2188,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEQUALIFYINGSCORE_RESPONSE", Value = 2189)]
        MSGID_WORLD_UPDATEQUALIFYINGSCORE_RESPONSE = 2189,
        /// <summary>
        /// 2190 is skipped, so the qualifying record fetch starts at 2191.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGRECORD_REQUEST", Value = 2191)]
        MSGID_WORLD_FETCHQUALIFYINGRECORD_REQUEST = 2191,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGRECORD_RESPONSE", Value = 2192)]
        MSGID_WORLD_FETCHQUALIFYINGRECORD_RESPONSE = 2192,
        
        
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGPLY_REQUEST", Value = 2193)]
        MSGID_WORLD_FETCHQUALIFYINGPLY_REQUEST = 2193,
        /// <summary>
        /// The WORLD and ZONE fetch pairs 2193 and 2209 are separate.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGPLY_RESPONSE", Value = 2194)]
        MSGID_WORLD_FETCHQUALIFYINGPLY_RESPONSE = 2194,

        [ProtoEnum(Name = @"MSGID_WORLD_QUALIFYINGRANKLIST_REQUEST", Value = 2195)]
        MSGID_WORLD_QUALIFYINGRANKLIST_REQUEST = 2195,
        [ProtoEnum(Name = @"MSGID_WORLD_QUALIFYINGRANKLIST_RESPONSE", Value = 2196)]
        MSGID_WORLD_QUALIFYINGRANKLIST_RESPONSE = 2196,

        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEQUALIFYINGREWARD_REQUEST", Value = 2197)]
        MSGID_WORLD_UPDATEQUALIFYINGREWARD_REQUEST = 2197,
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEQUALIFYINGREWARD_RESPONSE", Value = 2198)]
        MSGID_WORLD_UPDATEQUALIFYINGREWARD_RESPONSE = 2198,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGREWARD_REQUEST", Value = 2199)]
        MSGID_WORLD_FETCHQUALIFYINGREWARD_REQUEST = 2199,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGREWARD_RESPONSE", Value = 2200)]
        MSGID_WORLD_FETCHQUALIFYINGREWARD_RESPONSE = 2200,
        /// <summary>
        /// This zone request sits inside the WORLD qualifying numbers and has no response entry.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_UPDATECLUSTERPLAYER_REQUEST", Value = 2201)]
        MSGID_ZONE_UPDATECLUSTERPLAYER_REQUEST = 2201,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHSELFQUALIFYINGINFO_REQUEST", Value = 2202)]
        MSGID_WORLD_FETCHSELFQUALIFYINGINFO_REQUEST = 2202,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHSELFQUALIFYINGINFO_RESPONSE", Value = 2203)]
        MSGID_WORLD_FETCHSELFQUALIFYINGINFO_RESPONSE = 2203,
        
        /// <summary>
        /// 2204 is an update request with no response. The fetch pair that follows starts at 2205.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_WORLD_UPDATEQUALIFYINGINFO_REQUEST", Value = 2204)]
        MSGID_WORLD_UPDATEQUALIFYINGINFO_REQUEST = 2204,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGLIST_REQUEST", Value = 2205)]
        MSGID_WORLD_FETCHQUALIFYINGLIST_REQUEST = 2205,
        [ProtoEnum(Name = @"MSGID_WORLD_FETCHQUALIFYINGLIST_RESPONSE", Value = 2206)]
        MSGID_WORLD_FETCHQUALIFYINGLIST_RESPONSE = 2206,
        
        [ProtoEnum(Name = @"MSGID_ZONE_QUALIFYINGINFO_REQUEST", Value = 2207)]
        MSGID_ZONE_QUALIFYINGINFO_REQUEST = 2207,
        /// <summary>
        /// Qualifying reply 2208 is _ID_SC_QUALIFYING_DATA.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_QUALIFYINGINFO_RESPONSE", Value = 2208)]
        MSGID_ZONE_QUALIFYINGINFO_RESPONSE = 2208,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHQUALIFYINGPLY_REQUEST", Value = 2209)]
        MSGID_ZONE_FETCHQUALIFYINGPLY_REQUEST = 2209,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHQUALIFYINGPLY_RESPONSE", Value = 2210)]
        MSGID_ZONE_FETCHQUALIFYINGPLY_RESPONSE = 2210,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTQUALIFYINGFIGHT_REQUEST", Value = 2211)]
        MSGID_ZONE_STARTQUALIFYINGFIGHT_REQUEST = 2211,
        [ProtoEnum(Name = @"MSGID_ZONE_STARTQUALIFYINGFIGHT_RESPONSE", Value = 2212)]
        MSGID_ZONE_STARTQUALIFYINGFIGHT_RESPONSE = 2212,
        [ProtoEnum(Name = @"MSGID_ZONE_FINQUALIFYINGFIGHT_REQUEST", Value = 2213)]
        MSGID_ZONE_FINQUALIFYINGFIGHT_REQUEST = 2213,
        [ProtoEnum(Name = @"MSGID_ZONE_FINQUALIFYINGFIGHT_RESPONSE", Value = 2214)]
        MSGID_ZONE_FINQUALIFYINGFIGHT_RESPONSE = 2214,
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_REQUEST", Value = 2215)]
        MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_REQUEST = 2215,
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_RESPONSE", Value = 2216)]
        MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_RESPONSE = 2216,
        [ProtoEnum(Name = @"MSGID_ZONE_REFRSHQUALIFYINGINFO_REQUEST", Value = 2217)]
        MSGID_ZONE_REFRSHQUALIFYINGINFO_REQUEST = 2217,
        [ProtoEnum(Name = @"MSGID_ZONE_REFRSHQUALIFYINGINFO_RESPONSE", Value = 2218)]
        MSGID_ZONE_REFRSHQUALIFYINGINFO_RESPONSE = 2218,
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHQUALIFYINGRECORD_REQUEST", Value = 2219)]
        MSGID_ZONE_FETCHQUALIFYINGRECORD_REQUEST = 2219,
        /// <summary>
        /// Record reply 2220 is MSG_REQ_COMBAT_RECORD.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_FETCHQUALIFYINGRECORD_RESPONSE", Value = 2220)]
        MSGID_ZONE_FETCHQUALIFYINGRECORD_RESPONSE = 2220,


        /// <summary>
        /// This is the highest value in the enum. New identifiers need numbers that no peer already
        /// uses, and the unassigned gaps above are not known to be free on the server side.
        /// </summary>
        [ProtoEnum(Name = @"MSGID_ZONE_CLEARUSESCROLLRECORD_NOTIFY", Value = 2221)]
        MSGID_ZONE_CLEARUSESCROLLRECORD_NOTIFY = 2221,
        // Names the screens use for messages above: aliases, so a callback reaches the handler of that id.
        Account_AccountSVRLIST_Res = MSGID_REGAUTH_SERVERLIST_RESPONSE,
        Account_BindActivityCode_Res = MSGID_REGAUTH_BINDCODE_RESPONSE,
        Account_LoginMobleAccount_Res = MSGID_REGAUTH_AUTHACCOUNT_RESPONSE,
        /// <summary>
        /// ACCOUNT_LOGIN_S2C equals 1094 like the line above.
        /// </summary>
        ACCOUNT_LOGIN_S2C = MSGID_REGAUTH_AUTHACCOUNT_RESPONSE,
        Account_RegMoble_Res = MSGID_REGAUTH_REGACCOUNT_RESPONSE,
        ACC_COMPOSE_RSP = MSGID_ZONE_COMPOSE_RESPONSE,
        ACT_CONVERT_RES = MSGID_ZONE_ACTEXCHANGE_RESPONSE,
        /// <summary>
        /// Both ACT aliases equal 1859.
        /// </summary>
        ACT_SPEC_CONVERT_RES = MSGID_ZONE_ACTEXCHANGE_RESPONSE,
        ARENA_RANK_LIST_NOTIFY = MSGID_ZONE_PVPRANKLIST_NOTIFY,
        ARENA_RANK_LIST_RESPONSE = MSGID_ZONE_FIGHTBASEDATA_RESPONSE,
        BAG_GOODS_LIST_GW = MSGID_ZONE_UPDATEITEM_NOTIFY,
        BeginWorldBossFightRes = MSGID_ZONE_FIGHT_WORLDBOSS_RESPONSE,
        BUY_ACT_GROWTH_PLAN_PART_RESULT = MSGID_GETGEOWPALNPART_RESPONSE,
        BUY_ACT_GROWTH_PLAN_RESULT = MSGID_BUYGEOWPALN_RESPONSE,
        /// <summary>
        /// This alias equals the reply 1403.
        /// </summary>
        BUY_GOODS_C2GW_REQ = MSGID_ZONE_MALLBUYITEM_RESPONSE,
        BUY_MOP_UP = MSGID_ZONE_BUYSWEEPTIMES_RESPONSE,
        C2S_CHANGE_FRIEND = MSGID_ZONE_SETLITTLEBUDDY_RESPONSE,
        C2S_EQUIP_FIGHT = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        CALL_BAG_ITEM_STORE_GW = MSGID_ZONE_MALLBUYITEM_RESPONSE,
        CdkGiftPack = MSGID_ZONE_USEGIFTCDK_RESPONSE,
        CGSetFirstTag = MSGID_ZONE_FIRST_NOTIFY,
        CHALL_PVE_START_RESP = MSGID_ZONE_PVESTARTFIGHT_RESPONSE,
        ClearWorldBossCDRes = MSGID_ZONE_CLEARCD_WORLDBOSS_RESPONSE,
        CMD_TO_GC_CHANGEPLAYER_TEAM_SUCCESS = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        CREATE_ROLE_S2C = MSGID_ACCOUNT_CREATEROLE_RESPONSE,
        CS_REQ_ADD_ITEM_RESOURCE = MSGID_ZONE_UPDATEITEM_NOTIFY,
        CS_REQ_COST_FRAG_INIMT_UPDATE_LEVEL = MSGID_ZONE_IMDTCOMPOSE_RESPONSE,
        CS_REQ_COST_FRAG_UPDATE_LEVEL = MSGID_ZONE_COMPOSE_RESPONSE,
        CT_FAST_PASS_RESP = MSGID_ZONE_FINSWEEPTOWER_NOTIFY,
        CT_FAST_START_RESP = MSGID_ZONE_SWEEPCONQTOER_RESPONSE,
        CT_RESET_RESP = MSGID_ZONE_CONQTOWERRESET_RESPONSE,
        CT_VIEW_RESET_RAISE_RESP = MSGID_ZONE_CONQTOWERRESET_RESPONSE,
        /// <summary>
        /// DATA_UPDATE equals 1322.
        /// </summary>
        DATA_UPDATE = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        EC_BAG_FINAL_NUM_RESULT = MSGID_ZONE_ADDREPBLOCK_RESPONSE,
        EC_SELL_SHOP_ITEM_CHANGE = MSGID_ZONE_SELLUSERITEM_RESPONSE,
        EC_SMELT_RESULT = MSGID_ZONE_TRINKETREFINE_RESPONSE,
        EC_STRENGTHEN_RESULT = MSGID_ZONE_TRINKETSTRENGTH_RESPONSE,
        EQUIP_COMPOSE_RSP = MSGID_ZONE_COMPOSE_RESPONSE,
        E_ZONE_BUY_TRIAL_FIGHT_COUNT_RSP = MSGID_ZONE_BUYCROSSTIMES_RESPONSE,
        E_ZONE_NTF_TRIAL_FIGHT_COUNT = MSGID_ZONE_PVECROSSRESET_NOTIFY,
        E_ZONE_PVP_NTF_DIRECT_DEFEND = MSGID_ZONE_PVEFINFIGHT_RESPONSE,
        FIGHT_S2C = MSGID_ZONE_FRESHFIGHTLIST_RESPONSE,
        FinishWolrdBossFightRes = MSGID_ZONE_FIN_WORLDBOSS_RESPONSE,
        FuncBuy = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        GCPokerExtract = MSGID_ZONE_EXTRACTHERO_RESPONSE,
        GetMissionReward = MSGID_ZONE_GETREWARD_RESPONSE,
        GetWorldBossInformationRes = MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE,
        GET_RES_ACTIVITY_AWARD_RSP = MSGID_ZONE_ACTIVITYGETREWARD_RESPONSE,
        GET_REWARD_RESULT = MSGID_ZONE_GETREWARD_RESPONSE,
        GET_SERVER_LIST_S2C = MSGID_REGAUTH_FETCHSERVERLIST_RESPONSE,
        HERO_DEGREE_RESPONSE = MSGID_ZONE_STEPHERO_RESPONSE,
        hkActGoldMineRefresh = MSGID_ZONE_BUYCROSSTIMES_RESPONSE,
        HTTP_MSG_GET_BIG_LEVEL_ALL_INFO_V1 = MSGID_ZONE_GETREWARD_RESPONSE,
        /// <summary>
        /// ID_CS_SC_INIT_OVER equals 1304.
        /// </summary>
        ID_CS_SC_INIT_OVER = MSGID_ZONE_LOGINSERVER_RESPONSE,
        ID_GC_GET_REWARD_ACK = MSGID_ZONE_GETREWARD_RESPONSE,
        ID_GC_GET_SCORE_REWARD_ACK = MSGID_ZONE_GETACTRANKREWARD_RESPONSE,
        ID_GC_SELL_ITEM_RET = MSGID_ZONE_SELLUSERITEM_RESPONSE,
        ID_GC_SERVER_RECHAR = MSGID_ZONE_CHARGETOCLIENT_NOTIFY,
        ID_GC_USE_ITEM_RET = MSGID_ZONE_USEITEM_RESPONSE,
        ID_QMSG_RP_NEWTIMELIMIT_TREASURE_EXTRACT_TREASURE = MSGID_ZONE_ACTEXTRACTREWARD_RESPONSE,
        ID_QMSG_RP_NEWTIMELIMIT_TREASURE_OTHER_INFO = MSGID_ZONE_ACTIVITYINFO_NOTIFY,
        ID_QMSG_RP_NEWTIMELIMIT_TREASURE_SCORELIST = MSGID_ZONE_ACTSCORERANK_RESPONSE,
        ID_S2C_GET_TAILOR_DATA_NOTIFY = MSGID_ZONE_FETCHTAILORINFO_RESPONSE,
        ID_S2C_GET_TAILOR_MATRIAL_RESPONSE = MSGID_ZONE_GETTAILORMATRIAL_RESPONSE,
        ID_S2C_LOGIN_UPDATE_SERVER_LIST_RESPONE = MSGID_REGAUTH_FETCHSERVERLIST_RESPONSE,
        ID_S2C_REFRESH_TAILOR_DRAWING_NOTIFY = MSGID_ZONE_TAILORBLUEPRINT_NOTIFY,
        ID_S2C_REFRESH_TAILOR_MATRIAL_NOTIFY = MSGID_ZONE_TAILORMATRIAL_NOTIFY,
        ID_S2C_REFRESH_TAILOR_MATRIAL_RESPONSE = MSGID_ZONE_REFRESHTAILORMATRIAL_RESPONSE,
        ID_S2C_UPDATE_WAIT_LOGIN_QUEUE = MSGID_ZONE_LINEUPINFO_NOTIFY,
        ID_S2C_XIAOXIE_LEVELUP_NOTIFY = MSGID_ZONE_TAILOR_LEVELUP_RESPONSE,
        ID_SC_MONEYCARD_FETCH = MSGID_ZONE_GETREWARD_RESPONSE,
        ID_SC_TOD_GET_ENERGY = MSGID_ZONE_GETENERGY_RESPONSE,
        ID_STOTC_GNOME_TREASURE_NEW_TASK_RESULT = MSGID_ZONE_MINETREASURE_RESPONSE,
        ITEM_COMPOSE_RSP = MSGID_ZONE_COMPOSE_RESPONSE,
        LIST_ROLE_S2C = MSGID_ACCOUNT_LISTROLE_RESPONSE,
        MI_CHANGE_MINE_TREASURE_RET = MSGID_ZONE_MINETREASURE_RESPONSE,
        MI_INVITE_SUCC_RET = MSGID_ZONE_INVAITETREASURE_RESPONSE,
        MI_START_MINE_TREASURE_RET = MSGID_ZONE_MINETREASURE_RESPONSE,
        MsgGetHeroDiscipleFeelingTable = MSGID_ZONE_DELFRIEND_NOTIFY,
        MsgID_Item_Compose_SC = MSGID_ZONE_COMPOSE_RESPONSE,
        MsgID_Pve_MopUp_SC = MSGID_ZONE_SWEEPCROSS_RESPONSE,
        MSGID_SC_SyncResource = MSGID_ZONE_RESOURCECHANGE_NOTIFY,
        MSG_BAG_CELL_ADD_ACK = MSGID_ZONE_ADDREPBLOCK_RESPONSE,
        MSG_BUY_CROSS_TIMES_RES = MSGID_ZONE_BUYCROSSTIMES_RESPONSE,
        MSG_BUY_FUNC_USE_TIME_RES = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        MSG_DUNGEON_BUY = MSGID_ZONE_BUYCROSSTIMES_RESPONSE,
        MSG_EQUIPMENT_REFINE = MSGID_ZONE_NEWEQUIPREFINE_RESPONSE,
        MSG_EQUIP_REFINE_ACK = MSGID_ZONE_NEWEQUIPREFINE_RESPONSE,
        MSG_ID_RESOURCE_AMOUNT_CHANGE_NOTICE = MSGID_ZONE_RESOURCECHANGE_NOTIFY,
        MSG_ID_TREASURE_INVITE_ACK = MSGID_ZONE_ACKINVITE_RESPONSE,
        MSG_ID_TREASURE_MINE_GET = MSGID_ZONE_GETMINEAWARD_RESPONSE,
        MSG_ID_TREASURE_MINE_NEW = MSGID_ZONE_MINETREASURE_RESPONSE,
        MSG_ID_TREASURE_MODIFY_FORM = MSGID_ZONE_CHANGEMINEFORM_RESPONSE,
        MSG_ID_TREASURE_SEARCH = MSGID_ZONE_SEARCHTREASURE_RESPONSE,
        MSG_PRO_LVLUP_LUCKY_IDOL_SEND = MSGID_ZONE_HERO_BREACH_RESPONSE,
        MSG_REQ_COMBAT_RECORD = MSGID_ZONE_FETCHQUALIFYINGRECORD_RESPONSE,
        MSG_RES_FIGHT_MEMBER_CHANGE = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        MSG_RES_PVP_COUNT_BUY = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        MSG_RES_PVP_FLUSH_SERIES_BUYGOODS = MSGID_ZONE_FRESHPVPSTORE_RESPONSE,
        MSG_RES_PVP_PLAYER_INFO = MSGID_ZONE_FIGHTBASEDATA_RESPONSE,
        MSG_RES_PVP_SET_RESET_CD_CHANGE = MSGID_ZONE_CLEARPVPCD_RESPONSE,
        MSG_RES_QM_FIGHT_PRIZE = MSGID_ZONE_RESOURCECHANGE_NOTIFY,
        MSG_RES_RESET_PVP_COUNT = MSGID_ZONE_CLEARFUNCBUYRECORD_NOTIFY,
        MSG_SC_ZONE_TALK_RESPONSE = MSGID_ZONE_TALKMSG_RESPONSE,
        MSG_SELL_ITEM_ACK = MSGID_ZONE_SELLUSERITEM_RESPONSE,
        MSG_Zone_UpdateBlackMarket_Notify = MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY,
        PACK_CHANGE_RESPONSE = MSGID_ZONE_COMPOSE_RESPONSE,
        PMI_ReconnectSuccess = MSGID_ZONE_RELOGIN_RESPONSE,
        ProtocolRefineGoldRsp = MSGID_ZONE_REFINEGOLD_RESPONSE,
        Protocol_Equip_Reborn_Response = MSGID_ZONE_EQUIPREBORN_RESPONSE,
        Protocol_ReviveHero_Response = MSGID_ZONE_REVIVEHERO_RESPONSE,
        PRO_PLAYER_DELETE_FRIEND = MSGID_ZONE_DELFRIEND_RESPONSE,
        PTO_S2C_QMCREATE_ORDER_RES = MSGID_FETCHORDERID_RESPONSE,
        PTO_S2C_QMRECHARGE_NOTICE = MSGID_ZONE_CHARGETOCLIENT_NOTIFY,
        PTO_S2C_REWARDBOX_ECONOMY_GET_RES = MSGID_ZONE_GETREWARD_RESPONSE,
        PveMopUpSucceed = MSGID_ZONE_SWEEPCROSS_RESPONSE,
        PveRankingRequestSelf = MSGID_ZONE_RANKLIST_RESPONSE,
        PveReset = MSGID_ZONE_RESETPVE_RESPONSE,
        PVE_MOP_UP = MSGID_ZONE_SWEEPCROSS_RESPONSE,
        QMSG_ID_CombineProp = MSGID_ZONE_USEITEM_RESPONSE,
        QMSG_ID_ConverseProp = MSGID_ZONE_COMPOSE_RESPONSE,
        RAISE_CT_PROTOCOL_REQ = MSGID_ZONE_ENTERCONQTOWER_RESPONSE,
        /// <summary>
        /// RECHARGE_RESPONSE equals 1386.
        /// </summary>
        RECHARGE_RESPONSE = MSGID_ZONE_COMPOSE_RESPONSE,
        /// <summary>
        /// The four RELOGIN aliases map to 2083, 1304, 1802 and 2082.
        /// </summary>
        RELOGIN_BAG_DATA = MSGID_ZONE_LOGIN_ITEMS_NOTIFY,
        RELOGIN_BASE_DATA = MSGID_ZONE_LOGINSERVER_RESPONSE,
        RELOGIN_FINISH = MSGID_ZONE_RELOGIN_RESPONSE,
        RELOGIN_ROLE_DATA = MSGID_ZONE_LOGIN_HEROS_NOTIFY,
        REPONSE_GET_CONQUKEST_TOWER_MOPUP_REWARD = MSGID_ZONE_FINSWEEPTOWER_NOTIFY,
        /// <summary>
        /// Request_PVPStore_Buy equals 1836.
        /// </summary>
        Request_PVPStore_Buy = MSGID_ZONE_BUYANABASIS_RESPONSE,
        /// <summary>
        /// Request_PVPStore_List equals 1780.
        /// </summary>
        Request_PVPStore_List = MSGID_ZONE_PVPSTOREINFO_NOTIFY,
        RESPONE_CANCEL_CONQUEST_TOWER_MOPUP = MSGID_ZONE_CANCLESWEEP_RESPONSE,
        RESPONE_GET_CONQUEST_TOWER_INFO = MSGID_ZONE_ENTERCONQTOWER_RESPONSE,
        RESPONE_GET_CONQUEST_TOWER_REWARD = MSGID_ZONE_GETTOWERAWARD_RESPONSE,
        RESPONE_RECOVER_VIP_FUNC_COUNT = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        RESPONE_RESET_CONQUEST_TOWER = MSGID_ZONE_CONQTOWERRESET_RESPONSE,
        Response_Grave = MSGID_ZONE_GRAVE_RESPONSE,
        RESP_DECOMPOSE = MSGID_ZONE_RESDECOMPOSE_RESPONSE,
        RESP_GET_REWARD = MSGID_ZONE_GETREWARD_RESPONSE,
        RESP_GUILD_BOOTY_INFO = MSGID_ZONE_GUILDAUCTIONRECORD_RESPONSE,
        RM_LOGIN_SCS = MSGID_ACCOUNT_LISTROLE_RESPONSE,
        SATTACKCITYRESULTPRC = MSGID_ZONE_SETATTACKFORM_RESPONSE,
        SCHANGETEAMFORMATIONSUCCRESSPRC = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        SC_BUDDY_REFRESH_RECOMMAND = MSGID_ZONE_RECOMMENDFRIENDS_RESPONSE,
        SC_FIGHT_FIGHTORDER = MSGID_ZONE_MASTERTENLIST_RESPONSE,
        SC_FIGHT_FIGHTORDER_SELF_NTF = MSGID_ZONE_FRESHMASTERLIST_RESPONSE,
        SC_FIGHT_GUILDFIGHT_ORDER = MSGID_ZONE_GUILDFIGHTVALUERANK_RESPONSE,
        SC_GET_ACHIEVEMENT_REWARD_NOTIC = MSGID_ZONE_GETACHIEVEMENTREWARD_RESPONSE,
        SC_GET_BUDDY_RECOMMAND = MSGID_ZONE_QUERYBASICPLAYERBYID_RESPONSE,
        SC_MSG_ARENA_ORDER = MSGID_ZONE_FIGHTBASEDATA_RESPONSE,
        SC_MSG_MEMBERSELF_NTF = MSGID_ZONE_SELFRANK_RESPONSE,
        SC_MSG_RANK_LIST = MSGID_ZONE_RANKLIST_RESPONSE,
        SC_NTF_PROP_CHANG = MSGID_ZONE_UPDATEITEM_NOTIFY,
        SC_SOLDIER_CHANGE = MSGID_ZONE_FOSTERHERO_RESPONSE,
        SEARCHTREASURE_S2C = MSGID_ZONE_SEARCHTREASURE_RESPONSE,
        SendHeartReq = MSGID_ZONE_SENDENERGY_RESPONSE,
        ServerSelfNotice = MSGID_ZONE_SELFRANK_RESPONSE,
        SERVER_BOARD_NOTIFY = MSGID_REGAUTH_NOTICE_NOTIFY,
        SI_NEW_GUILD_MEMBER = MSGID_ZONE_GUILD_MEMBERLIST_RESPONSE,
        SI_TREASURE_RECORD_INFO_LIST = MSGID_ZONE_SEARCHTREASURE_RESPONSE,
        SNOTIFY_FIGHT_COUNT = MSGID_ZONE_WRESTREVOVERTIME_NOTIFY,
        SRES_CHALLENGE_WHO = MSGID_WRESTTREASURE_RESPONSE,
        SRES_FIGHT_FORMATION = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        SRES_OPPONENTS = MSGID_FRESHWREST_RESPONSE,
        STAR_UP_HERO_RSP = MSGID_ZONE_STARUPHERO_RESPONSE,
        tagMsgID_PlayerEquip_Change_Ntf = MSGID_ZONE_HEROEQUIPOPERA_RESPONSE,
        tagMsgID_Posy_RelatedInfo_ExchangePosy_Resp = MSGID_ZONE_WEARPOSY_RESPONSE,
        tagMsgID_Relogin_Cue_Resp = MSGID_ZONE_RELOGIN_RESPONSE,
        TalentActive = MSGID_TALENT_ACTIVE_RESPONSE,
        TEAM_ADJUST_S2C = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        UI_REWARD_MINE_TREASURE_RET = MSGID_ZONE_MINETREASURE_RESPONSE,
        USE_PVE_TOKEN_C2GW_REQ = MSGID_ZONE_RESOURCECHANGE_NOTIFY,
        USE_TOOL_C2GW_REQ = MSGID_ZONE_USEITEM_RESPONSE,
        WorldBossBloodChangeNotify = MSGID_ZONE_WORLDBOSS_BLOOD_RESPONSE,
        WorldBossKilledNotify = MSGID_ZONE_KILL_WORLDBOSS_NOTIFY,
        WorldBossRankNotify = MSGID_ZONE_RANK_WORLDBOSS_NOTIFY,
        ZONE_ADDHERO_NOTIFY = MSGID_ZONE_ADDHERO_NOTIFY,
        ZONE_ADDMASTERFIGHTLIMIT_RESPONSE = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        Zone_ArchExtract_Response = MSGID_ZONE_ARCHEXTRACT_RESPONSE,
        Zone_BlackMarketNotify = MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY,
        Zone_BuddyAskEnergy_Response = MSGID_ZONE_HANDLEADDFRIEND_RESPONSE,
        Zone_BuddyGetEnergyTimesMax_Response = MSGID_ZONE_GETFRIENDENERGY_RESPONSE,
        Zone_BuddyRefuse_Response = MSGID_ZONE_HANDLEADDFRIEND_RESPONSE,
        Zone_BuyBlackMarket_Response = MSGID_ZONE_BUYBLACKMARKET_RESPONSE,
        ZONE_BUYPRESTIGEGOODS_RESPONSE = MSGID_ZONE_MASTERBUY_RESPONSE,
        Zone_ChangeHeadImg = MSGID_ZONE_CHANGEHEADIMG_RESPONSE,
        Zone_ChangeMineForm_Response = MSGID_ZONE_CHANGEMINEFORM_RESPONSE,
        Zone_ChangeNickName_Response = MSGID_ZONE_CHANGENICKNAME_RESPONSE,
        Zone_ChangeTreasureState_Notify = MSGID_ZONE_CHANGETREASURESTATE_NOTIFY,
        Zone_CheckTreasureForm_Response = MSGID_ZONE_CHECKTREASUREFORM_RESPONSE,
        /// <summary>
        /// Zone_CreateUser_Request equals 1001.
        /// </summary>
        Zone_CreateUser_Request = MSGID_ACCOUNT_CREATEROLE_RESPONSE,
        ZONE_DEFEATMASTERFIGHTLIST_RESULT = MSGID_ZONE_MASTERTENLIST_RESPONSE,
        Zone_EnterWorldBoss_Response = MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE,
        ZONE_EXTRACTBEST_HERO_RESPONSE = MSGID_ZONE_EXTRACTBESTHERO_RESPONSE,
        ZONE_FRESHMASTERFIGHTLIST_RESPONSE = MSGID_ZONE_FRESHMASTERLIST_RESPONSE,
        Zone_GetMineTreasureAward_Response = MSGID_ZONE_GETMINEAWARD_RESPONSE,
        Zone_GetMineTreasureHis_Response = MSGID_ZONE_MINETREASURE_RESPONSE,
        ZONE_GET_HERO_CAMP_PERSON_INFO = MSGID_ZONE_BESTHERORANKLIST_RESPONSE,
        ZONE_GET_REWARD_RESPONSE = MSGID_ZONE_GETREWARD_RESPONSE,
        ZONE_GET_TAILOR_REWARD_RESPONSE = MSGID_ZONE_GETTAILORREWARD_RESPONSE,
        ZONE_HERO_ADD_RESPONSE = MSGID_ZONE_ADDREPBLOCK_RESPONSE,
        ZONE_HERO_BREACH_RESPONSE = MSGID_ZONE_HERO_BREACH_RESPONSE,
        ZONE_HERO_DELETE_RESPONSE = MSGID_ZONE_DELHERO_NOTIFY,
        ZONE_LIST_VIT_TASK = MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE,
        Zone_LoginServer_Response = MSGID_ZONE_LOGINSERVER_RESPONSE,
        ZONE_LOGIN_S2C = MSGID_ZONE_LOGINSERVER_RESPONSE,
        ZONE_MASTERFIGHT_RESPONSE = MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE,
        Zone_MasterStore_Buy_Response = MSGID_ZONE_MASTERBUY_RESPONSE,
        Zone_MysShopBuyItem_ResponseID = MSGID_ZONE_MYSSHOP_BUYITEM_RESPONSE,
        Zone_MysShopRefresh_ResponseID = MSGID_ZONE_MYSSHOP_UPDATE_RESPONSE,
        Zone_MysShopUpdateCountNotifyID = MSGID_ZONE_MYSSHOP_UPDATE_FREETIMES_NOTIFY,
        Zone_MysShopUpdateInfoNotifyID = MSGID_ZONE_MYSSHOP_UPDATE_NOTIFY,
        Zone_NotifyChallengeAddr_NTF = MSGID_ZONE_SETATTACKFORM_RESPONSE,
        ZONE_POSY_COMPOSE = MSGID_ZONE_POSYCOMPOSE_RESPONSE,
        Zone_PVPStoreInfo_Notify = MSGID_ZONE_PVPSTOREINFO_NOTIFY,
        /// <summary>
        /// Zone_PVP_History_Response equals 1669.
        /// </summary>
        Zone_PVP_History_Response = MSGID_ZONE_MASTERREVENGELIST_RESPONSE,
        Zone_PVP_Store_Buy_Response = MSGID_ZONE_PVPSTORE_BUY_RESPONSE,
        Zone_ReadMail_Response = MSGID_ZONE_READMAIL_RESPONSE,
        Zone_RecCallbackMailMsg_Response = MSGID_ZONE_REVOKEMAIL_NOTIFY,
        Zone_RecvAttachments_Response = MSGID_ZONE_RECVATTACHMENTS_RESPONSE,
        Zone_RefreshBlackMarket_Response = MSGID_ZONE_UPDATEBLACKMARKET_RESPONSE,
        ZONE_REFRESH_TAILOR_REWARD_RESPONSE = MSGID_ZONE_REFRESHTAILORREWARD_RESPONSE,
        Zone_RemoveUserFriend_Response = MSGID_ZONE_DELFRIEND_RESPONSE,
        Zone_Room_Info_Response = MSGID_ZONE_FIGHTSOMEONE_RESPONSE,
        ZONE_SEARCH_TREASURE_RESPONSE = MSGID_ZONE_SEARCHTREASURE_RESPONSE,
        ZONE_SYNCHROTEAMCONFIG_RESPONSE = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        ZONE_TAILOR_DATA_NOTIFY = MSGID_ZONE_FETCHTAILORINFO_RESPONSE,
        ZONE_TAILOR_LEVEL_UP_RESPONSE = MSGID_ZONE_TAILOR_LEVELUP_RESPONSE,
        Zone_TalkMsg_Response = MSGID_ZONE_TALKMSG_RESPONSE,
        ZONE_USEITEM_RESPONSE = MSGID_ZONE_USEITEM_RESPONSE,
        Zone_WrestHistory_Res = MSGID_WRESTHISTORY_RESPONSE,
        /// <summary>
        /// ZONE_WREST_BEGIN_REQUEST equals 1522.
        /// </summary>
        ZONE_WREST_BEGIN_REQUEST = MSGID_WRESTTREASURE_RESPONSE,
        Zone_ZoneLogin_Response = MSGID_ZONE_LOGINSERVER_RESPONSE,
        _ID_SC_CHANGE_QUALIFYING_TEAM_RESULT = MSGID_ZONE_SETFIGHTFORM_RESPONSE,
        _ID_SC_GETENERGY_NOTIFY = MSGID_ZONE_GETENERGYFRESH_NOTIFY,
        _ID_SC_GETENERGY_RESP = MSGID_ZONE_GETENERGY_RESPONSE,
        _ID_SC_QF_BUY_COUNT_RESULT = MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
        /// <summary>
        /// _ID_SC_QF_BUY_COUNT_RESULT equals 1774.
        /// </summary>
        _ID_SC_QUALIFYING_DATA = MSGID_ZONE_QUALIFYINGINFO_RESPONSE,
        // Names with no message behind them (nothing answers or registers them): numbers after the table.
        PASS_CP_BOX_TIP = 2222,
        /// <summary>
        /// 2223 and 2224 have no attributes.
        /// </summary>
        Zone_RESET_CHAPTER_SCORERD_REQ = 2223,
        /// <summary>
        /// 2224 is the highest constant.
        /// </summary>
        Zone_RESET_CHAPTER_SCORERD_RSP = 2224,
    }
}
