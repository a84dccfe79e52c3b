/*
 * Handles the tailor info response. On result 0 with tailor data present, it sets the score, used
 * count, stage and credit, and loads blueprint materials, race materials and rewards into
 * TailorData. Missing data pops an error notice and returns without notifying listeners. A nonzero
 * result pops a notice keyed by the code, and then listeners are notified.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class TailorDataNotifyProtocolHandler : ProtocolHandlerBase
{
    public TailorDataNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FETCHTAILORINFO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FetchTailorInfo_Response tailorInfo = msg.m_stMsgBody.m_stZone_FetchTailorInfo_Response;
        if (tailorInfo.iResult == 0)
        {
            TAILORINFO info = tailorInfo.stTailor;
            // The early return skips Notify, so listeners never hear of a success response that
            // has no data.
            if (info == null)
            {
                NoticeManager.Instance.PopNotice(ShopData.ShopName, "打造数据出错!", ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }
            TailorData.SetScore(info.iScore);
            TailorData.SetUsedTailorCount(info.iGetMatrialNum);
            TailorData.SetStage(info.iBluePrintNum);
            List<TAILORMATRIAL> drawingMaterialInfo = info.stTailorBluePrint.stBluePrintMatrials;
            TailorData.LoadDrawings(drawingMaterialInfo);
            List<TAILORMATRIAL> raceMaterialsInfo = info.stMatrials;
            TailorData.LoadStuffs(raceMaterialsInfo);
            List<ONETAILORREWARD> tailorAwardInfo = info.stTailorReward.stReward;
            // This list's element type differs from the blueprint list above, so LoadDrawings
            // resolves to a separate overload.
            TailorData.LoadDrawings(tailorAwardInfo);
            TailorData.SetCredit(info.iAwardFreshCount);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, tailorInfo.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(tailorInfo.iResult, tailorInfo);
    }
}
