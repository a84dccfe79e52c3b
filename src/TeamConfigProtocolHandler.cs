/*
 * Applies the server's reply to a formation change. On success it dispatches an event, recomputes
 * fight power for heroes that joined or left, stores the new hero list and formation index, and
 * refreshes two red-point notices. Failures are logged. Listeners are notified in both cases with
 * the result and the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Traps;
using Battle2;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class TeamConfigProtocolHandler : ProtocolHandlerBase
{
    public TeamConfigProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SETFIGHTFORM_RESPONSE, this);
    }

    /// <summary>
    /// Notify runs for success and failure alike, always with the response.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SetFightForm_Response response = msg.m_stMsgBody.m_stZone_SetFightForm_Response;
        int result = response.iResult;
        if(result == 0)
        {            
            // The event is dispatched before any local data changes, so its handlers still see the
            // old formation.
            MainEventHub.Instance().Dispatch(EventKind.d, new EventPayload(EventKind.d, 0, 0f, null));
            Hero hero;
            PlayerData player = GameContext.GetInstance().GetSelfPlayerData();
            // The old list is only read here; the new one is built separately in response order
            // instead of editing it.
            List<int> old = player.GetFightSoldiers();
            List<int> news = new List<int>();                                
            // Heroes that enter or leave the formation get their fight power recomputed. E.g. old
            // {1,2} and new {2,3} updates heroes 3 and 1; hero 2 is untouched.
            for (int i = 0; i < response.stForm.stHeroFormInfos.Count; i++)
            {
                OneHeroFormGame info = response.stForm.stHeroFormInfos[i];
                news.Add(info.iHeroIndex);
                if (!old.Contains(info.iHeroIndex))
                {
                    // When GetHero gives null for an index, that hero is skipped, but the index
                    // still stays in news.
                    hero = player.GetHero(info.iHeroIndex);
                    if (hero != null)
                    {
                        hero.UpdateFightPower();
                    }
                }
            }
            // This pass walks the old list to find heroes that left. A hero present in both lists
            // is updated by neither pass.
            for (int i = 0; i < old.Count; i++)
            {
                if (!news.Contains(old[i]))
                {
                    hero = player.GetHero(old[i]);
                    if (hero != null)
                    {
                        hero.UpdateFightPower();
                    }
                }
            }
            // The new formation is stored only after both diffs, because the diffs read the old
            // list from the player.
            GameContext.GetInstance().GetSelfPlayerData().SetFightSoldiers(news);
            // The formation index is recorded under the THEMIX list type only.
            GameContext.GetInstance().GetSelfPlayerData().SetFightIndexList(FIGHT_LIST_TYPE.THEMIX, response.stForm.iFormIndex);
            // Both red points are refreshed after the data is stored, so their checks read the new
            // formation.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.HERO_BAG);
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.FIGHT_SOLDIER_FORM);            
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWu() + result + Strings.EncodedStringCache.aWV());
        }

        Notify(result, response);
    }
}
