/*
 * Applies the server's reply to an equipment change to the local player data. On a zero result it
 * walks each formation entry in the reply and looks up that formation's FightEquipment. For each
 * operation in the entry, it puts the bag item found by slot id into the given equip type. It then
 * rebuilds the equip list from the bag, calls Notify and refreshes two red-point notices. Any
 * other result only pops an error notice.
 */
using System.Collections.Generic;


using GameProtocol;
using GameProtocol.CS;

using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using IntroBehaviours;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class EquipChangeProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_HEROEQUIPOPERA_RESPONSE,this );
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {        
        Zone_HeroEquip_Response res = msg.m_stMsgBody.m_stZone_HeroEquip_Response;

        int iResult = res.iResult;

        if( iResult == 0)
        {
            List<HeroEquipOpera> myList = res.stResp;

            for(int i = 0; i < myList.Count; ++i)
            {
                //操作 的 装备 阵型
                HeroEquipOpera operaTmp = myList[i];

                // The formation index arrives as an int and is cast to the enum; when
                // GetFightEquipment returns null for it, every operation of this entry is skipped.
                FIGHT_EQUIP_INDEX euqipIndex = (FIGHT_EQUIP_INDEX)operaTmp.iFormIdx;
                FightEquipment equipInfo = GameContext.GetInstance().GetPlayerData().GetFightEquipment(euqipIndex);

                if (equipInfo != null)
                {
                    for (int j = 0; j < operaTmp.stOperas.Count; ++j)
                    {
                        //装备位
                        enHeroEquipType equipType = (enHeroEquipType)operaTmp.stOperas[j].iEquipType;
                        // 得到装备
                        EquipmentBase _temEquip = GameContext.GetInstance().GetPlayerData().GetItemBySlotId(operaTmp.stOperas[j].iEquipSlot) as EquipmentBase;

                        // The as cast leaves _temEquip null when the slot's item is missing or is
                        // not an EquipmentBase, and that null is still handed to SetEquipment.
                        equipInfo.SetEquipment(equipType, _temEquip, true,true);
                    }
                }
            }

            // Runs only after every slot has been set, so the bag-derived list and the Notify call
            // that follows see the new equipment.
            GameContext.GetInstance().GetPlayerData().UpdateEquipListFromBag();

            Notify(iResult, null);

			RedPointManager.RefreshNotice( RedPointManager.NoticeType.FIGHT_SOLDIER_FORM );
			RedPointManager.RefreshNotice( RedPointManager.NoticeType.EQUIP_BAG );
        }
        else
        {          
            // Notify is not called on failure; the notice text is the error string with the
            // numeric code appended.
            NoticeManager.Instance.PopNotice(string.Empty, EncodedStringCache.GetEquipChangeErrorText() + iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);          
        }
    } // OnRecvProtoMsg() end
}
