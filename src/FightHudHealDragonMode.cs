/*
 * Heal-dragon variant of the fight HUD. Init shows a timer starting from the level group's
 * iTypeParameter and hides the equipment counter. Update refreshes the timer every frame from
 * HealedDragonMode. Lose picks its defeat text from ChooseController. When the stage boss's HP
 * change leaves the healed dragon at full HP, rewards drop as they do for an enemy death.
 */
using System.Collections.Generic;
using UnityEngine;
using Battle2;
using Display;
using Buffs;
using IntroBehaviours;
using Strings;
using App.Smithy;
using GameConfig;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightHudHealDragonMode : FightHUD
{
    protected override void Init()
    {
        base.Init();

        QMSmallLevelConfig config = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());

        // If the small level has no config, the timer stays hidden as set by SetTopLeftResView.
        if (config != null)
        {
            QMSmallLevelGroupConfig groupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(config.iICrossGroupID);
            int timelimit = groupConfig.iTypeParameter;

            this.mResTimerObj.SetActive(true);
            string strTime = GameUtility.FormatMinutesSeconds(timelimit);
            this.m_timer_label.SetText(new LocalizedText2(strTime));
        }

        this.mResEquipObj.SetActive(false);
    }

    protected override int GetPresentTime()
    {
        // The timer shows the value of HealedDragonMode.GetTopMargin().GetInstance() instead of
        // time since battle start.
        return HealedDragonMode.GetTopMargin().GetInstance();
    }

    protected override void Update()
    {
        base.Update();
        base.SetTimeLabel();
    }

    public override void Lose()
    {
        var controller = HealedDragonMode.GetTopMargin();
        // A result of 0 or below shows text 202144. Any positive value shows text 136195.
        if (controller.ChooseController() <= 0)
        {
            this.m_trans.parent.FindChild(EncodedStringCache.tN())
            .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(
            LocalizedText2.GetTextById(202144));
        }
        else
        {
            
            string defeatText = new LocalizedText2(136195).GetText();
            this.m_trans.parent.FindChild(EncodedStringCache.tN())
            .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(defeatText);
        }
        
        this.OnGameOver();
    }

    public override void OnSoldierHpChanged(BaseSoldierBehaviour soldier)
    {
        base.OnSoldierHpChanged(soldier);
        // The drop block runs on every stage-boss HP change that leaves the healed dragon at or
        // above its max HP. Drops are placed 20 units off in local z, as in OnSoldierDie, and
        // added to DropItemList so the win screen picks them up.
        if (HealedDragonMode.Instance.IsStageBoss(soldier))
        {
            BaseSoldierBehaviour boss = HealedDragonMode.Instance.GetHealedDragon();
            if (boss != null && boss.GetCurrentHP() >= boss.GetMaxHP())
            {
                List<ResourceDropInfo> equip_dropInfo = GameContext.GetInstance().LevelRewardsById2(boss.GetUserSoldierID());
                if (equip_dropInfo != null && equip_dropInfo.Count > 0)
                {
                    float item_z = boss.transform.localPosition.z - 20.0f;
                    Vector3 item_pos = boss.PivotLocalPosition();
                    Transform reward_parent = FightScene.Instance.GetRewardGroupTrans();
                    for (int i = 0; i < equip_dropInfo.Count; i++)
                    {
                        GameObject tmp_dirty = FightScene.Instance.GetDropItem();
                        Transform tmp_trans = tmp_dirty.transform;
                        tmp_trans.parent = reward_parent;
                        tmp_trans.localPosition = new Vector3(item_pos.x, item_pos.y, item_z);
                        tmp_trans.localScale = Vector3.one;
                        DropItem dropItem = tmp_dirty.GetComponent<DropItem>();

                        dropItem.DropAnItem(new TupleStruct<ResourceDropInfo, int>(equip_dropInfo[i], i));
                        DropItemList.Add(tmp_dirty);
                    }
                }
            }
        }
    }
}
