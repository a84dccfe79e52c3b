using UnityEngine;
using GameConfig;

/// <summary>
/// The frame behind a player's portrait. Its sprite follows the background type that the VIP
/// config gives the player's VIP level, with the sprites RankingItem.ShowByVip uses.
/// </summary>
public class HeadIconBgHandler : MonoBehaviour
{
    public void Show(int vipLev)
    {
        UISprite bg = GetComponent<UISprite>();
        QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLev);
        if (bg == null || vipConfig == null)
        {
            return;
        }
        switch ((QMHeadImgBgType)vipConfig.iHeadImgBgType)
        {
            case QMHeadImgBgType.IRON:
                bg.spriteName = "portrait_bg_blue";
                break;
            case QMHeadImgBgType.SILVER:
                bg.spriteName = "portrait_bg_yellow";
                break;
            case QMHeadImgBgType.GOLD:
                bg.spriteName = "portrait_bg_red";
                break;
        }
    }
}
