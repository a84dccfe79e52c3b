/*
 * Records one recharge (id, count, reward, bonus) and picks the guide trigger code to report from
 * that recharge's type in the mall config.
 */
using GameConfig;
using GameProtocol;

namespace Traps
{
    public class RechargeTrigger
    {
        public int RechargeId;
        public int Count;
        public int Reward;
        public int Bonus;
        public QMTrigFuncType TriggerFunc = QMTrigFuncType.RECHARGE_MALL;//充值过之后赋给服务器的新手指引识别码
        public RechargeTrigger(int rechargeId, int count, int reward, int bonus)
        {
            this.RechargeId = rechargeId;
            this.Count = count;
            this.Reward = reward;
            this.Bonus = bonus;
            
            // Gift bag, diamond and vitality types get their own trigger code; a missing config or
            // any other type keeps RECHARGE_MALL.
            QMClientRechargeConfig config = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(this.RechargeId);
            if (config != null)
            {
                switch ((RECHARGE_TYPE)config.iRechargeType)
                {
                    case RECHARGE_TYPE.GIFTBAG:
                        TriggerFunc = QMTrigFuncType.RECHARGE_GIFT;
                        break;
                    case RECHARGE_TYPE.DIAMOND:
                        TriggerFunc = QMTrigFuncType.RECHARGE_DIAMOND;
                        break;
                    case RECHARGE_TYPE.VITALITY_TM:
                        TriggerFunc = QMTrigFuncType.RECHARGE_VITALITY;
                        break;
                }
            }
        }
    }
}
