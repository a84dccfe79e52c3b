/*
 * Fills a hero's skill and bond panel. Init stores the hero and starts a coroutine that waits for
 * the end of the frame, fills the skill rows and the bond lines, then after another 0.1 seconds
 * repositions the skill table. Skill rows come from the hero's skill config list, and each gets a
 * HeroSkillItem for its icon. Bond lines come from the bond config list, and RefreshBond rebuilds
 * only those. Awake must run before Init because it caches the section transforms.
 */
using System;
using System.Collections;
using GameConfig;
using UnityEngine;
using System.Collections.Generic;
using Traps;
using Battle2;
using Display;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroSkillList : MonoBehaviour
{
    private Transform mTran;
    private Hero mSoldier;
    private Transform mSkillTable;
    private Transform mSkillCondition;
    private Transform mBondDetail;

    void Awake()
    {
        mTran = transform;
        mSkillTable = mTran.FindChild("SkillTable");
        mSkillCondition = mTran.FindChild("SkillCondition");
        mBondDetail = mTran.FindChild("BondDetail");
        mSkillCondition.FindChild("Title/Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13419, ColorTag.Tone9));
        mBondDetail.FindChild("Title/Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13420, ColorTag.Tone9));
    }

    public void Init(Hero soldier)
    {
        mSoldier = soldier;
        // Init() without arguments resolves to the coroutine overload below, not to this method.
        StartCoroutine(Init());
    }

    public void RefreshBond()
    {
        FillBondDetail();
    }

    IEnumerator Init()
    {
        yield return new WaitForEndOfFrame();
        FillSkillCondition();
        FillBondDetail();
        // The second wait lets the filled rows settle before UITable.Reposition lays out the outer
        // table.
        yield return new WaitForSeconds(0.1f);
        mSkillTable.GetComponent<UITable>().Reposition();
    }

    private void FillSkillCondition()
    {
        //英雄技能
        List<HeroSkillConfig> heroSkillList = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroAllSkillConfigs(mSoldier.ConfigId(), false);
        // A hero with no skill configs hides the whole section.
        if (heroSkillList.Count == 0)
        {
            mSkillCondition.gameObject.SetActive(false);
            return;
        }
        mSkillCondition.gameObject.SetActive(true);
        Transform conditionTable = mSkillCondition.FindChild("Table");
        // The layout has fixed slots Item1 to Item7, and only a list of up to seven is laid out.
        // Slot i shows entry i-1 and surplus slots are hidden; for example, three skills fill
        // Item1 to Item3 and hide Item4 to Item7.
        if (heroSkillList.Count <= 7)
        {
            for (int i = 1; i <= 7; i++)
            {
                Transform conditionItem = conditionTable.FindChild("Item" + i);
                if (i <= heroSkillList.Count)
                {
                    conditionItem.gameObject.SetActive(true);
                    //点击到技能描述的tips
                    Transform item = conditionItem.FindChild("Item");
                    // The icon part of each row is handled by HeroSkillItem.
                    HeroSkillItem skillItem = UnityMiddleWare.AddOnlyComponent<HeroSkillItem>(item.gameObject);
                    skillItem.Init(mSoldier, heroSkillList[i - 1]);

                    //技能名称
                    QMUILabelExtend skillNameText = conditionItem.FindChild("SkillName").GetComponent<QMUILabelExtend>();
                    LocalizedText2 skillName = null;
                    SKILL_TYPE heroSkillType = ConfigTypeConverter.ConvertSkillType(heroSkillList[i - 1].SkillConfig.iSkill_type);
                    // Skills of type SKILL_TYPE_BN get prefix text 202122 in Tone22, and all
                    // others get prefix 202123 in Tone28; the skill name follows after a separator
                    // string, in the same tone.
                    if(heroSkillType == SKILL_TYPE.SKILL_TYPE_BN)
                    {
                        skillName = new LocalizedText2(202122, ColorTag.Tone22);
                        skillName += new LocalizedText2(EncodedStringCache.GetString226());
                        skillName += new LocalizedText2(heroSkillList[i - 1].SkillConfig.iSkill_name_id, ColorTag.Tone22);
                    }
                    else
                    {
                        skillName = new LocalizedText2(202123, ColorTag.Tone28);
                        skillName += new LocalizedText2(EncodedStringCache.GetString226());
                        skillName += new LocalizedText2(heroSkillList[i - 1].SkillConfig.iSkill_name_id, ColorTag.Tone28);
                    }
                    skillNameText.SetText(skillName);

                    //技能描述
                    Transform degreeTrans = conditionItem.FindChild("Degree");
                    Vector3 descPos = conditionItem.FindChild("SkillDesc").localPosition;
                    // A locked skill shows its unlock stage line and lowers the description to y
                    // 22 to leave room; an unlocked skill hides that line and places the
                    // description at y 45.
                    if (heroSkillList[i - 1].UnLockDegree > mSoldier.DegreeStage())
                    {
                        //等级开放条件
                        QMUILabelExtend degreeText = degreeTrans.GetComponent<QMUILabelExtend>();
                        // The stage text joins text 15173, a separator string, the UnLockDegree
                        // number and text 202124.
                        string unLockDegreeStr = LocalizedText2.GetTextById(15173) + EncodedStringCache.GetString849() + heroSkillList[i - 1].UnLockDegree.ToString() + LocalizedText2.GetTextById(202124);
                        degreeTrans.gameObject.SetActive(true);
                        degreeText.SetText(new LocalizedText2(unLockDegreeStr, ColorTag.Tone33));
                        descPos.y = 22;
                    }
                    else
                    {
                        degreeTrans.gameObject.SetActive(false);
                        descPos.y = 45;
                    }
                    conditionItem.FindChild("SkillDesc").localPosition = descPos;
                    //技能描述
                    QMUILabelExtend descText = conditionItem.FindChild("SkillDesc").GetComponent<QMUILabelExtend>();
                    descText.SetText(new LocalizedText2(heroSkillList[i - 1].SkillConfig.iSkill_detail_id, ColorTag.Tone12));

                    //技能图标背景
                    Transform skillDescBgTra = conditionItem.FindChild("SkillDescBG");
                    string descTextStr = descText.GetText();
                    // The line count comes from the newline characters in the label's text. From
                    // four lines on, the background moves down by 8 plus 18 for each line beyond
                    // four, so 6 lines move it 44 units, while up to three lines leave it where it
                    // is.
                    int row = descTextStr.Split('\n').Length;
                    Vector3 descBgPos = skillDescBgTra.localPosition;
                    if (row >= 4)
                    {
                        descBgPos.y -= 8 + (row - 4) * 18;
                    }
                    skillDescBgTra.localPosition = descBgPos;
                }
                else
                {
                    conditionItem.gameObject.SetActive(false);
                }
            }
            // Lays out the slots again after some were hidden and others resized.
            conditionTable.GetComponent<UITable>().Reposition();
        }
    }

    private void FillBondDetail()
    {
        Transform bondTable = mBondDetail.FindChild("Table");
        List<BondConfig> bondConfigList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(mSoldier.ConfigId());
        List<GameObject> bondList = GameUtility.GetOrCreateChildObjects(bondTable, bondConfigList.Count);
        for (int i = 0; i < bondConfigList.Count; i++)
        {
            LocalizedText2 bondStr = new LocalizedText2();
            BondConfig bondConfig = bondConfigList[i];
            // SOLDIERNOTCARE, and any type not listed, leaves the line empty; both attribute bond
            // types build their text with BondCalculator.BuildEquipBondText from the config and
            // this hero.
            switch (bondConfig.Type)
            {
                case BondConfig.BondType.SOLDIERNOTCARE:
                    break;
                case BondConfig.BondType.ATTRIBUTEADDVALUE:
                    bondStr += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
                    break;
                case BondConfig.BondType.ATTRIBUTEADDRATE:
                    bondStr += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
                    break;
            }
            bondList[i].GetComponent<QMUILabelExtend>().SetText(bondStr);
        }

        // Lays out the bond lines again once all texts are set.
        bondTable.GetComponent<UITable>().Reposition();
    }
}
