/*
 * Stores one reward item's resource type and ID, and when OnClick is invoked, passes both to the
 * onClick delegate if one is set.
 */
using UnityEngine;

// 展示英雄活动
/// <summary>
/// 奖励物品基本信息
/// </summary>

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ItemBasicInfo : MonoBehaviour
{
    public delegate void VoidDelegate(ECONOMY_RESOURCE_TYPE rewardType, int rewardID);
    public VoidDelegate onClick;

    [HideInInspector]
    public int itemID;
    [HideInInspector]
    public ECONOMY_RESOURCE_TYPE resourceType;

    private void OnClick()
    {
        if (onClick != null)
        {
            onClick(resourceType, itemID);
        }
    }
}
