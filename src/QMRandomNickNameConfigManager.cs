/*
 * Collects two lists of name parts from the nickname records and joins one random entry from each
 * into a nickname. Init clears both lists before loading. Each non-null record adds one entry to
 * both lists, so they stay the same length.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QMRandomNickNameConfigManager : GenericBaseConfManager<GameConfig.QMRandomNickNameConfig>
{
    private static List<string> mPartOneNames = new List<string>();
    private static List<string> mPartTwoNames = new List<string>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        mPartOneNames.Clear();
        mPartTwoNames.Clear();
        LoadConfigFile("QMEnglishRandomNickNameConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMRandomNickNameConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMRandomNickNameConfig conf = config_unit;
            mPartOneNames.Add(CommonTools.GetStringFromByteArr(conf.szNamePartOne));
            mPartTwoNames.Add(CommonTools.GetStringFromByteArr(conf.szNamePartTwo));
        }
        else
        {
			UnityMiddleWare.LogError("QMRandomNickNameConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public string GetRandomNickName()
    {
        // The two indices are drawn separately, so any first part can pair with any second part.
        // With no records loaded, indexing the empty lists throws.
        int partOneIndex = UnityMiddleWare.Random(0, mPartOneNames.Count);
        int partTwoIndex = UnityMiddleWare.Random(0, mPartTwoNames.Count);
        return mPartOneNames[partOneIndex] + mPartTwoNames[partTwoIndex];
    }
}
