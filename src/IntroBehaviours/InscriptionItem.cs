/*
 * Wraps one inscription item from the bag. The constructor looks up the inscription config by item
 * ID, names the item after that config's icon string and caches the matching type config. Most
 * other members return fields of that config. GetAllAttribute splits the config's initial
 * attribute list into two dictionaries, one for even type codes and one for odd ones.
 */
using System.Collections.Generic;
using GameConfig;
using UnityEngine;
using Display;
using GameProtocol;
using Traps;
namespace IntroBehaviours
{
 /// <summary>
 /// 铭文定义. 该铭文持有 铭文ID,强化等级,铭文类型(生命,攻击,防御),配置数据
 /// </summary>
 public class InscriptionItem : ItemBase
 {
  private QMPosyTypeConfig mPosyTypeConfig; 
  //铭文基本信息
  private QMInscriptionsConfig mConfig;

  /// <summary>
  /// mConfig is dereferenced straight away, so the item ID must exist in the inscription config
  /// table.
  /// </summary>
  public InscriptionItem(int dbId,ItemInfo item) : base(dbId,item)
  {
   mConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(item.iItemID);
   this.SetName(CommonTools.GetStringFromByteArr(mConfig.szIcon));
      this.SetPosyTypeConfig(QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(mConfig.iInscriptionsType));
  }

  /// <summary>
  /// Members marked new hide the ItemBase ones only on calls through an InscriptionItem-typed
  /// reference; a call through an ItemBase reference reaches the base member instead.
  /// </summary>
  public new int HasSlot()
  {
   return mConfig.iInscriptionsId;
  }

  public new int SlotId()
  {
   return mConfig.iInscriptionsLevel;
  }
  public new int ItemId()
  {
   return mConfig.iInscriptionsType;
  }
  public override int GetMaxStack()
  {
   return mConfig.iNameId;
  }

  public override bool IsStackable()
  {
   // The item is stackable only when iICanStack is zero.
   return (mConfig.iICanStack == 0) ? true : false;
  }

  public override int GetBaseValue()
  {
   return mConfig.iIMaxStack;
  }

  public override bool IsUsable()
  {
   return false;
  }

  public override bool IsTradable()
  {
   return false;
  }

  public override GameConfig.enResourceType GetResourceType()
  {
   return enResourceType.INSCRIPTIONS;
  }

  public override int GetCategory()
  {
   return 0;
  }

  public override ITEM_QUALITY GetQuality()
  {
   return ConfigTypeConverter.ConvertItemQuality(mConfig.iQuality);
  }

  public new QMPosyTypeConfig ItemCount()
  {
   return mPosyTypeConfig;
  }
  private void SetPosyTypeConfig(QMPosyTypeConfig value)
  {
   mPosyTypeConfig = value;
  }

  public new QMInscriptionsConfig ItemType()
  {
   return mConfig;
  }

   public new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> ObtainedTime()
   {
    // 找到目前铭文所有数值属性
    return this.GetAllAttribute(true);
   }

   /// 找到目前铭文所有数值属性
   private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetAllAttribute(bool isInt)
   {
    Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> result = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();
    // Only the first iInital_num entries of astInital_list are read, so that count must not exceed
    // the list length.
    for (int i = 0; i < this.ItemType().iInital_num; i++)
    {
     int t = this.ItemType().astInital_list[i].iInscription_type;
     if (isInt)
     {
      // The integer call keeps only even type codes, and the float call keeps only odd ones.
      if (t % 2 != 0)
      {
       continue;
      }
     }
     else
     {
      if (t % 2 == 0)
      {
       continue;
      }
     }
     
     SOLDIER_ATTRIBUTE_TYPE attr = ConfigTypeConverter.ConvertAttributeType(t);
     // Entries that convert to the same attribute are summed. With types 2, 2 and 3 holding 10, 5
     // and 7, the integer call gives one entry of 15 and the float call gives one entry of 7.
     if (result.ContainsKey(attr))
     {
      result[attr] += this.ItemType().astInital_list[i].iInscription_num; 
     }
     else
     {
      result.Add(attr, this.ItemType().astInital_list[i].iInscription_num);  
     }
    }
    return result;
   }

   public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetFloatAttributes()
   {
    return this.GetAllAttribute(false);
   }
 }
}
