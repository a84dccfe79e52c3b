/*
 * Keeps the player's bags keyed by QMBagType, routes item changes into the matching bag, and
 * answers capacity questions before drops are granted. A bag set is installed by
 * CheckDropOverflow(List<BagContainer>) or by SetBag. OnItemChanged refreshes one bag's slots,
 * notifies listeners added through AddBagItemChangeListener, then calls Reset. Reset stores a hash
 * of the attribute values of unequipped equipment and jewelry, and IsActive recomputes that hash
 * and reports whether it still matches, so each legitimate bag change must be followed by Reset
 * before the next IsActive. The drop checks total the extra slots each bag would need and show a
 * notice or prompt screen for the first bag that would overflow.
 */
using System;
using System.Collections.Generic;
using Traps;
using GameProtocol;
using GameConfig;
using System.Linq;
using UnityEngine;
using System.Text;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using Game.Requests;
using Strings;

namespace IntroBehaviours
{
  public partial class BagManager : IScreenController
  {
    /// <summary>
    /// Signature for bag-change listeners; OnItemChanged passes the changed item together with its
    /// item type.
    /// </summary>
    public delegate void BagItemChange(enItemType type, ItemBase info);
    /// <summary>
    /// Static, so it is shared by every instance. CompareChips sets it after sending a compose
    /// request, and installing a bag set clears it, which limits automatic composing to one request
    /// per install.
    /// </summary>
    public static bool ChipAlertShown = false;

    /// <summary>
    /// Holds at most one container per bag type. GetBag returns null for an absent type and
    /// IsBagFull treats it as not full, but the rest-capacity helpers index this dictionary
    /// directly and need their bags present.
    /// </summary>
    Dictionary<QMBagType, BagContainer> mBagList = new Dictionary<QMBagType, BagContainer>();

    /// <summary>
    /// Replaces the whole bag set with the given containers; Dictionary.Add throws
    /// ArgumentException if two containers report the same Type(). Afterwards the chip alert is
    /// re-armed and the signature is re-taken, so IsActive matches the new contents.
    /// </summary>
    public void CheckDropOverflow(List<BagContainer> bags)
    {
      mBagList.Clear();
      for (int i = 0; i < bags.Count; ++i)
      {
        BagContainer bagInfo = bags[i];
        mBagList.Add(bagInfo.Type(), bagInfo);
      }

      ChipAlertShown = false;

      this.Reset();
    }

    // Starts at the hash of empty bags (ComputeSign's empty builder), which this runtime does not make 0.
    int SignCode
    {
      get;
      set;
    } = string.Empty.GetHashCode();

    /// <summary>
    /// Returns false when the attributes of unequipped equipment or jewelry changed since the last
    /// Reset. The result is reported to GenuineGuard whether it passes or fails.
    /// </summary>
    public bool IsActive()
    {

      var newSign = ComputeSign();
      bool right = newSign == SignCode;

      GenuineGuard.ReportGenuineResult(right, GENUINE_TYPE.EQUIP_ATTR);

      return right;

    }

    public bool CheckGenuine() => IsActive();

    /// <summary>
    /// Must run after every legitimate change to bag contents or attributes, or the next IsActive
    /// reports a mismatch.
    /// </summary>
    public void Reset()
    {
      SignCode = ComputeSign();
    }

    /// <summary>
    /// Appends the attribute values of each unequipped NormalEquipment in the equipment bag, then
    /// both value collections of each unequipped JewelryItem2 in the jewelry bag, and hashes the
    /// resulting text. The append order follows slot order and dictionary enumeration order, so the
    /// same values in a different order give a different hash.
    /// </summary>
    private int ComputeSign()
    {
      StringBuilder builder = new StringBuilder();
      // A missing bag is logged as an error through GetBag and contributes nothing to the
      // signature.
      BagContainer equipBag = this.GetBag(GameConfig.QMBagType.EQUIP_BAG);
      if (equipBag != null)
      {
        for (int i = 0; i < equipBag.Items().Count; ++i)
        {
          var somethingwrong = equipBag.Items()[i].Item() as NormalEquipment;

          if (somethingwrong != null && !((EquipmentBase)somethingwrong).IsEquipped)
            foreach (var attri in somethingwrong.ItemCount().Keys)
            {
              // Each attribute entry is read as a TupleClass<int>, and only its Value1 enters the
              // signature.
              var attriValue = somethingwrong.ItemCount()[attri] as TupleClass<int>;
              builder.Append(attriValue.Value1);
            }
        }
      }

      BagContainer jewBag = this.GetBag(GameConfig.QMBagType.EQUIP_JEWELRY);
      if (jewBag != null)
      {
        for (int i = 0; i < jewBag.Items().Count; ++i)
        {
          var somethingwrong = jewBag.Items()[i].Item() as JewelryItem2;
          // Jewelry whose ItemType() returns true is left out, as well as equipped pieces.
          if (somethingwrong != null && !((EquipmentBase)somethingwrong).IsEquipped && !somethingwrong.ItemType())
          {
            foreach (var attri in somethingwrong.IsEquipped().Values)
            {
              builder.Append(attri);
            }
            foreach (var attri in somethingwrong.FightIndex().Values)
            {
              builder.Append(attri);
            }
          }
        }
      }

      // An empty builder hashes to string.Empty's hash, which is SignCode's initial value. A
      // manager with no unequipped items therefore passes before any Reset.
      return builder.ToString().GetHashCode();

    }

    /// <summary>
    /// When the bag exists, its capacity and purchase count are updated in place and its slots are
    /// kept; otherwise a new container with no slots is added.
    /// </summary>
    public void SetBag(QMBagType type, int capacity, int buyTimes)
    {
      if (mBagList.ContainsKey(type))
      {
        mBagList[type].Capacity(capacity);
        mBagList[type].BuyTimes(buyTimes);
      }
      else
      {
        BagContainer itemInfo = new BagContainer(type, capacity, buyTimes);
        mBagList.Add(type, itemInfo);
      }

    }

    /// <summary>
    /// Rebuilds the changed item's slots in the bag that matches its type, then notifies listeners
    /// and re-signs. Item types other than EQUIP, PROP and POSY still notify and re-sign without
    /// touching a bag.
    /// </summary>
    public void OnItemChanged(ItemBase info)
    {
      // A null item is only logged; no listener runs and the signature is not re-taken.
      if (info == null)
      {
        UnityMiddleWare.Log(EncodedStringCache.aud());
        return;
      }
      switch (info.ItemType())
      {
        case enItemType.EQUIP:
          // An EQUIP item goes to the equipment bag if it is a NormalEquipment and to the jewelry
          // bag if it is a JewelryItem2. Each refresh is skipped when its bag is not installed.
          if (info is NormalEquipment && mBagList.ContainsKey(QMBagType.EQUIP_BAG))
          {
            mBagList[QMBagType.EQUIP_BAG].RefreshItem(info);
          }
          if (info is JewelryItem2 && mBagList.ContainsKey(QMBagType.EQUIP_JEWELRY))
          {
            mBagList[QMBagType.EQUIP_JEWELRY].RefreshItem(info);
          }
          break;
        case enItemType.PROP:
          // PROP items are routed by the PROP_TYPE that HasSlot() returns; this step expects every
          // PROP item to be a PropItem.
          var propInfo = info as PropItem;

          if (propInfo.HasSlot() == PROP_TYPE.PT_HERO)
          {
            if (mBagList.ContainsKey(QMBagType.HERO_CHIP3))
            {
              mBagList[QMBagType.HERO_CHIP3].RefreshItem(info);

            }

            // The hero and equipment compose notices refresh even when the matching chip bag is
            // not installed.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.HERO_COMPOSE);
          }
          else if (propInfo.HasSlot() == PROP_TYPE.PT_EQUIP)
          {
            if (mBagList.ContainsKey(QMBagType.EQUIP_CHIP))
            {
              mBagList[QMBagType.EQUIP_CHIP].RefreshItem(info);
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.EQUIP_COMPOSE);
          }
          else if (propInfo.HasSlot() == PROP_TYPE.PT_USEABLE)
          {
            if (mBagList.ContainsKey(QMBagType.FUNCTION_ITEM))
            {
              mBagList[QMBagType.FUNCTION_ITEM].RefreshItem(info);
              
            }
          }
          else if (propInfo.HasSlot() == PROP_TYPE.PT_POSYCARD)
          {
            if (mBagList.ContainsKey(QMBagType.POSY_CARD_BAG))
            {
              mBagList[QMBagType.POSY_CARD_BAG].RefreshItem(info);
            }
          }
          else if (propInfo.HasSlot() == PROP_TYPE.PT_POSY)
          {
            if (mBagList.ContainsKey(QMBagType.POSY_CHIP))
            {
              mBagList[QMBagType.POSY_CHIP].RefreshItem(info);
              // Only posy chips try an automatic compose, and only when the POSY_CHIP bag is
              // installed.
              CompareChips(QMBagType.POSY_CARD_BAG, propInfo);
            }
          }
          else
          {
            if (mBagList.ContainsKey(QMBagType.PROP))
            {
              mBagList[QMBagType.PROP].RefreshItem(info);
            }
          }
          break;
        case enItemType.POSY:
          if (mBagList.ContainsKey(QMBagType.POSY_BAG))
          {
            mBagList[QMBagType.POSY_BAG].RefreshItem(info);
          }
          break;
      }

      // Listeners run after the bag has been refreshed, so they see the new slots.
      if (OnBagItemChange != null)
        OnBagItemChange.Invoke(info.ItemType(), info);

      // Re-signing last folds this change into SignCode; without it IsActive would fail after any
      // equipment change.
      this.Reset();      
    }

    /// <summary>
    /// Sends at most one compose request until ChipAlertShown is cleared. It also requires that the
    /// target bag (POSY_CARD_BAG when called from OnItemChanged) is not full, that the player still
    /// owns the chip's SlotId, and that the chip's count reaches UseCount. For example, 10 owned
    /// with UseCount 10 sends a request; 9 does not.
    /// </summary>
    private void CompareChips(QMBagType bagType, PropItem info)
    {
      if (!ChipAlertShown 
        && !this.IsBagFull(bagType)
        && GameContext.GetInstance().GetSelfPlayerData().GetItems().ContainsKey(((ItemBase)info).SlotId())
        && ((ItemBase)info).ItemCount() >= info.UseCount())
      {
          ChipAlertShown = true;
          ComposeRequest.SendCompose(((ItemBase)info).ItemId(), info.ObtainedTime());
      }
    }

    /// <summary>
    /// Returns true as soon as one hero chip reaches its UseCount. The comparison uses the item's
    /// total ItemCount rather than the slot's share, so a chip split over several slots is judged
    /// by its total. The HERO_CHIP3 bag must be installed.
    /// </summary>
    public bool CanComposeHero()
    {
      bool fullNow = false;
      BagContainer heroChipBag = this.GetBag(QMBagType.HERO_CHIP3);
      for (int i = 0; i < heroChipBag.Items().Count; ++i)
      {
        var somethingwrong = heroChipBag.Items()[i].Item() as PropItem;
        if (null != somethingwrong
          && somethingwrong.HasSlot() == PROP_TYPE.PT_HERO
          && ((ItemBase)somethingwrong).ItemCount() >= somethingwrong.UseCount()
          )
        {
          fullNow = true;
          break;
        }
      }

      return fullNow;
    }

    /// <summary>
    /// Same test as CanComposeHero, run over the EQUIP_CHIP bag, which must be installed.
    /// </summary>
    public bool CanComposeEquip()
    {
      bool fullNow = false;
      BagContainer equipChipBag = this.GetBag(QMBagType.EQUIP_CHIP);
      for (int i = 0; i < equipChipBag.Items().Count; ++i)
      {
        var somethingwrong = equipChipBag.Items()[i].Item() as PropItem;
        if (null != somethingwrong
          && somethingwrong.HasSlot() == PROP_TYPE.PT_EQUIP
          && ((ItemBase)somethingwrong).ItemCount() >= somethingwrong.UseCount()
          )
        {
          fullNow = true;
          break;
        }
      }

      return fullNow;
    }

    /// <summary>
    /// Compares slot counts with capacity, not item amounts. A bag at exactly its capacity counts
    /// as full, for example 50 slots in a 50-slot bag.
    /// </summary>
    public bool IsAnyBagFull()
    {
      foreach (var bag in this.mBagList.Values)
      {

        if (bag.Items().Count >= bag.Capacity())
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Runs PromptBagFull first, so a full item bag shows its own prompt and makes this return true
    /// before heroes are counted. Heroes are then compared with the FORMATION capacity, and that
    /// bag must be installed.
    /// </summary>
    public bool IsHeroBagFull()
    {
      if (this.PromptBagFull())
      {
        return true;
      }

      if (GameContext.GetInstance().GetSelfPlayerData().GetAllHeroes().Count >= this.GetBag(QMBagType.FORMATION).Capacity())
      {
        // The prompt screen is switched to before its page object is fetched. Init is skipped if
        // no object is found, but true is still returned.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        var screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        if (screenGO != null)
        {
          screenGO.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_PANDORA_BOX, PromptTarget.a);
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Checks the bags in a fixed order and stops at the first full one, so each call shows at most
    /// one notice or screen. Bags that are not installed count as not full.
    /// </summary>
    public bool PromptBagFull()
    {
      if (this.IsBagFull(QMBagType.PROP))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202094), ColorTag.Tone6, NoticeStyle.DefaultParam);
        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_BAG))
      {
        // A full equipment bag opens the prompt screen with PromptTarget.B instead of popping a
        // notice.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        var screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        if (screenGO != null)
        {
          screenGO.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_PANDORA_BOX, PromptTarget.B);
        }
        return true;
      }
      else if (this.IsBagFull(QMBagType.HERO_CHIP3))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202089), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_JEWELRY))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202090), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.FUNCTION_ITEM))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202091), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_CHIP))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202092), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }

      return false;
    }

    /// <summary>
    /// Uses the same order and notices as PromptBagFull, except that a full equipment bag pops text
    /// 202093 as a notice instead of opening the prompt screen.
    /// </summary>
    public bool PromptBagFullDetailed()
    {

      if (this.IsBagFull(QMBagType.PROP))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202094), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_BAG))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202093), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.HERO_CHIP3))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202089), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_JEWELRY))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202090), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.FUNCTION_ITEM))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202091), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      else if (this.IsBagFull(QMBagType.EQUIP_CHIP))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202092), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }

      return false;
    }

    /// <summary>
    /// A bag type that is not installed counts as not full; otherwise the test is slot count &gt;=
    /// capacity.
    /// </summary>
    public bool IsBagFull(QMBagType type)
    {
      if (mBagList.ContainsKey(type)
        && mBagList[type].Items().Count >= mBagList[type].Capacity())
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Multicast delegate that stays null until a listener is added; OnItemChanged checks for null
    /// before invoking it.
    /// </summary>
    private BagItemChange OnBagItemChange;

    public void AddBagItemChangeListener(BagItemChange targetFunc)
    {
      this.OnBagItemChange += targetFunc;
    }
    public void RemoveBagItemChangeListener(BagItemChange targetFunc)
    {
      this.OnBagItemChange -= targetFunc;
    }

    /// <summary>
    /// When the type is absent, this logs an error that names the type and returns null. Callers
    /// that dereference the result need the bag installed.
    /// </summary>
    public BagContainer GetBag(QMBagType type)
    {
      if (mBagList.ContainsKey(type))
      {
        return mBagList[type];
      }

      UnityMiddleWare.LogError(EncodedStringCache.auE() + type);
      return null;
    }

    /// <summary>
    /// This and the following bag-lookup aliases forward unchanged to GetBag.
    /// </summary>
    public BagContainer GetBagByType(QMBagType type) => GetBag(type);

    public BagContainer FindBag(QMBagType type) => GetBag(type);

    public BagContainer GetItemsByBagType(QMBagType type) => GetBag(type);

    public BagContainer GetBagData(QMBagType type) => GetBag(type);

    /// <summary>
    /// Returns this manager itself.
    /// </summary>
    public BagManager GetBagPropAgent() => this;

    public BagContainer GetListByType(QMBagType type) => GetBag(type);

    // Owned amount of a goods entry (item id, else currency), as the player's data counts it.
    public int GetValue(ECONOMY_RESOURCE_TYPE type, int ID) => GameContext.GetInstance().GetSelfPlayerData().CountByTypeAndId(type, ID);

    /// <summary>
    /// This and the next two methods return exactly GetValue's count.
    /// </summary>
    public int GetItemCount(ECONOMY_RESOURCE_TYPE type, int ID) => GetValue(type, ID);

    public int GetCountByTypeAndID(ECONOMY_RESOURCE_TYPE type, int ID) => GetValue(type, ID);

    public int GetEnoughCount(ECONOMY_RESOURCE_TYPE type, int ID) => GetValue(type, ID);

    /// <summary>
    /// Alias of IsAnyBagFull.
    /// </summary>
    public bool IsFull() => IsAnyBagFull();

    /// <summary>
    /// These five overloads all forward to CheckDropOverflow(drop). Each returns true when the drop
    /// does not fit and shows the overflow prompt as a side effect.
    /// </summary>
    public bool IsFullFor(List<SingleDropInfo> drop) => CheckDropOverflow(drop);

    public bool IsBagFull(List<SingleDropInfo> drop) => CheckDropOverflow(drop);

    public bool IsEnough(List<SingleDropInfo> drop) => CheckDropOverflow(drop);

    public bool IfPackageFullShowToast(List<SingleDropInfo> drop) => CheckDropOverflow(drop);

    public bool CheckPackageLimitForMultiDrop(List<SingleDropInfo> drop) => CheckDropOverflow(drop);

    /// <summary>
    /// Totals the extra slots each bag would need for the whole drop list, then checks in a fixed
    /// order: heroes, props, equipment, hero chips, jewelry, function items, equipment chips, posy
    /// cards, posy chips. It prompts for the first bag that would overflow and returns true. Other
    /// resource types, and props or equipment without a config, add nothing; an empty list returns
    /// false.
    /// </summary>
    public bool CheckDropOverflow(List<SingleDropInfo> drop)
    {
      Dictionary<QMBagType, int> requirment = new Dictionary<QMBagType, int>();
      for (int i = 0; i < drop.Count; i++)
      {
        var info = drop[i];
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(info.iDropType);
        if (type == ECONOMY_RESOURCE_TYPE.ERT_PROP)
        {
          var config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(info.iDropID);
          if (config != null)
          {
            PROP_TYPE propType = config.Type;
            var bagInfo = GameContext.GetInstance().GetSelfPlayerData().FindItemById(info.iDropID);
            int slotCountDelta = 0;
            if (bagInfo != null)
            {
              // Both counts default to 1, so an item whose GetBaseValue() is 0 needs no extra
              // slot.
              int oldCount = 1;
              int newCount = 1;
              if (bagInfo.GetBaseValue() != 0)
              {
                // Slot counts are ceiling divisions by the stack size. Example: with stack 99,
                // owning 150 gives 2 slots; a drop of 50 raises the total to 200, which gives 3,
                // so one more slot is needed.
                if (bagInfo.ItemCount() % bagInfo.GetBaseValue() != 0)
                {
                  oldCount = bagInfo.ItemCount() / bagInfo.GetBaseValue() + 1;
                }
                else
                {
                  oldCount = bagInfo.ItemCount() / bagInfo.GetBaseValue();
                }

                if ((bagInfo.ItemCount() + info.iDropAmt) % bagInfo.GetBaseValue() != 0)
                {
                  newCount = (bagInfo.ItemCount() + info.iDropAmt) / bagInfo.GetBaseValue() + 1;
                }
                else
                {
                  newCount = (bagInfo.ItemCount() + info.iDropAmt) / bagInfo.GetBaseValue();
                }
              }
              slotCountDelta = newCount - oldCount;
            }
            else
            {
              // An item the player does not own yet is charged one slot, whatever the drop amount.
              slotCountDelta = 1;
            }
            // Prop types without a bag of their own fall back to PROP.
            QMBagType bagType = GetBagTypeByPropTyep(propType);

            if (requirment.ContainsKey(bagType))
            {
              requirment[bagType] += slotCountDelta;
            }
            else
            {
              requirment.Add(bagType, slotCountDelta);
            }
          }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
        {
          var config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(info.iDropID);
          // Each equipment unit takes its own slot, so the drop amount is added as a slot count.
          if (config is NormalEquipConfig)
          {
            if (requirment.ContainsKey(QMBagType.EQUIP_BAG))
            {
              requirment[QMBagType.EQUIP_BAG] += info.iDropAmt;
            }
            else
            {
              requirment.Add(QMBagType.EQUIP_BAG, info.iDropAmt);
            }
          }
          else if (config is JewelryConfig)
          {
            if (requirment.ContainsKey(QMBagType.EQUIP_JEWELRY))
            {
              requirment[QMBagType.EQUIP_JEWELRY] += info.iDropAmt;
            }
            else
            {
              requirment.Add(QMBagType.EQUIP_JEWELRY, info.iDropAmt);
            }
          }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.ERT_ROLE)
        {
          // Heroes are counted per unit against the FORMATION capacity.
          if (requirment.ContainsKey(QMBagType.FORMATION))
          {
            requirment[QMBagType.FORMATION] += info.iDropAmt;
          }
          else
          {
            requirment.Add(QMBagType.FORMATION, info.iDropAmt);
          }
        }
      }

      // Unlike the other checks, the hero check counts the player's heroes rather than bag slots.
      // The strict > lets a drop exactly fill the capacity: 48 heroes plus 2 with capacity 50
      // passes. FORMATION must be installed whenever the drop contains a hero.
      if (requirment.ContainsKey(QMBagType.FORMATION)
        && GameContext.GetInstance().GetSelfPlayerData().GetAllHeroes().Count + requirment[QMBagType.FORMATION] > this.GetBag(QMBagType.FORMATION).Capacity())
      {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        var screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        if (screenGO != null)
        {
          screenGO.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_PANDORA_BOX, PromptTarget.a);
        }

        return true;
      }

      if (requirment.ContainsKey(QMBagType.PROP) && IsOneTypeBagFull(QMBagType.PROP, requirment[QMBagType.PROP]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202094), ColorTag.Tone6, NoticeStyle.DefaultParam);
        return true;
      }
      if (requirment.ContainsKey(QMBagType.EQUIP_BAG) && IsOneTypeBagFull(QMBagType.EQUIP_BAG, requirment[QMBagType.EQUIP_BAG]))
      {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        var screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARDS_FUNCTION);
        if (screenGO != null)
        {
          screenGO.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_PANDORA_BOX, PromptTarget.B);
        }
        return true;
      }
      if (requirment.ContainsKey(QMBagType.HERO_CHIP3) && IsOneTypeBagFull(QMBagType.HERO_CHIP3, requirment[QMBagType.HERO_CHIP3]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202089), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      if (requirment.ContainsKey(QMBagType.EQUIP_JEWELRY) && IsOneTypeBagFull(QMBagType.EQUIP_JEWELRY, requirment[QMBagType.EQUIP_JEWELRY]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202090), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      if (requirment.ContainsKey(QMBagType.FUNCTION_ITEM) && IsOneTypeBagFull(QMBagType.FUNCTION_ITEM, requirment[QMBagType.FUNCTION_ITEM]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202091), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      if (requirment.ContainsKey(QMBagType.EQUIP_CHIP) && IsOneTypeBagFull(QMBagType.EQUIP_CHIP, requirment[QMBagType.EQUIP_CHIP]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202092), ColorTag.Tone6, NoticeStyle.DefaultParam);
        return true;
      }
      if (requirment.ContainsKey(QMBagType.POSY_CARD_BAG) && IsOneTypeBagFull(QMBagType.POSY_CARD_BAG, requirment[QMBagType.POSY_CARD_BAG]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202095), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }
      if (requirment.ContainsKey(QMBagType.POSY_CHIP) && IsOneTypeBagFull(QMBagType.POSY_CHIP, requirment[QMBagType.POSY_CHIP]))
      {
        NoticeManager.Instance.PopNotice(EncodedStringCache.Fv(), LocalizedText2.GetTextById(202096), ColorTag.Tone6, NoticeStyle.DefaultParam);

        return true;
      }

      return false;
    }

    /// <summary>
    /// True when the current slots plus the needed slots exceed capacity. A bag that is not
    /// installed, which GetBag logs, never overflows. For example, 49 slots plus 1 with capacity 50
    /// fits, while 49 plus 2 does not.
    /// </summary>
    private bool IsOneTypeBagFull(QMBagType type, int addCount)
    {
      var bagInfo = this.GetBag(type);
      if (bagInfo != null && bagInfo.Items().Count + addCount > bagInfo.Capacity())
        return true;
      return false;

    }

    /// <summary>
    /// PT_FOOD and any unlisted prop type map to PROP.
    /// </summary>
    private QMBagType GetBagTypeByPropTyep(PROP_TYPE propType)
    {
      QMBagType bagtype = QMBagType.PROP;
      switch (propType)
      {
        case PROP_TYPE.PT_FOOD:
          bagtype = QMBagType.PROP;
          break;
        case PROP_TYPE.PT_HERO:
          {
            bagtype = QMBagType.HERO_CHIP3;
          }
          break;
        case PROP_TYPE.PT_EQUIP:
          {
            bagtype = QMBagType.EQUIP_CHIP;
          }
          break;
        case PROP_TYPE.PT_POSY:
          {
            bagtype = QMBagType.POSY_CHIP;
          }
          break;
        case PROP_TYPE.PT_POSYCARD:
          {
            bagtype = QMBagType.POSY_CARD_BAG;
          }
          break;
        case PROP_TYPE.PT_USEABLE:
          {
            bagtype = QMBagType.FUNCTION_ITEM;
          }
          break;
        default:
          break;
      }
      return bagtype;
    }

    /// <summary>
    /// Returns how many more of the given resource fit. Food props and posies are counted in units;
    /// equipment, other props and heroes in free slots; every other type gets int.MaxValue. The
    /// slot-based results can be negative when a bag is already over capacity.
    /// </summary>
    public int GetRestCapacity(ECONOMY_RESOURCE_TYPE type, int ID)
    {
      int left = 0;
      switch (type)
      {
        case ECONOMY_RESOURCE_TYPE.ERT_EQUIP:
          left = GetRestCapOfEquipment(ID);
          break;
        case ECONOMY_RESOURCE_TYPE.ERT_PROP:
          left = GetRestCapOfProp(ID);
          break;
        case ECONOMY_RESOURCE_TYPE.ERT_ROLE:
          left = GetRestCapOfHero();
          break;
        case ECONOMY_RESOURCE_TYPE.ERT_INSCRIPTION:
          left = GetRestCapOfPosy(ID);
          break;
        default:

          left = GetRestCapOfOther(type);
          break;
      }
      return left;
    }

    /// <summary>
    /// Chooses the jewelry bag or the equipment bag from the config class and returns its free
    /// slots. An unknown id gives 0. mBagList is indexed directly, so the chosen bag must be
    /// installed.
    /// </summary>
    private int GetRestCapOfEquipment(int id)
    {
      int oldMax = 0;
      int oldCount = 0;
      var config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
      if (config != null)
      {
        BagContainer bagInfo;
        if (config is JewelryConfig)
        {
          bagInfo = mBagList[QMBagType.EQUIP_JEWELRY];
        }
        else
        {
          bagInfo = mBagList[QMBagType.EQUIP_BAG];
        }
        
        if (bagInfo != null)
        {
          oldMax = bagInfo.Capacity();
          oldCount = bagInfo.Items().Count;
        }
      }


      return oldMax - oldCount;
    }

    /// <summary>
    /// Reads the FORMATION capacity through the player data's bag manager and subtracts the current
    /// hero count.
    /// </summary>
    private int GetRestCapOfHero()
    {
      int oldMax = 0;
      int oldCount = 0;
      var bagInfo = GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(QMBagType.FORMATION);
      oldMax = bagInfo.Capacity();
      oldCount = GameContext.GetInstance().GetSelfPlayerData().GetAllHeroes().Count;

      return oldMax - oldCount;
    }

    /// <summary>
    /// Resources without a bag are treated as unlimited; the type is not consulted.
    /// </summary>
    private int GetRestCapOfOther(ECONOMY_RESOURCE_TYPE rType)
    {
      int oldMax = int.MaxValue;
      int oldCount = 0;
      return oldMax - oldCount;
    }

    /// <summary>
    /// Food is counted in units: the room left in partial stacks plus full stacks in the empty
    /// slots. Other prop types count the free slots of their bag. An unknown id, or an unlisted
    /// type that is not food, gives 0.
    /// </summary>
    private int GetRestCapOfProp(int id)
    {
      int oldMax = 0;
      int oldCount = 0;

      var config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
      if (config != null)
      {
        PROP_TYPE propType = config.Type;
        if (propType == PROP_TYPE.PT_FOOD)
        {
          oldMax = GetFragmentalCapacity(QMBagType.PROP, id) + GetEmptySlotsCapacity(QMBagType.PROP, id);
        }
        else
        {
          BagContainer bagInfo = null;
          if (propType == PROP_TYPE.PT_EQUIP)
          {
            bagInfo = mBagList[QMBagType.EQUIP_CHIP];
          }
          else if (propType == PROP_TYPE.PT_HERO)
          {
            bagInfo = mBagList[QMBagType.HERO_CHIP3];
          }
          else if (propType == PROP_TYPE.PT_POSY)
          {
            bagInfo = mBagList[QMBagType.POSY_CHIP];
          }
          else if (propType == PROP_TYPE.PT_POSYCARD)
          {
            bagInfo = mBagList[QMBagType.POSY_CARD_BAG];
          }
          else if (propType == PROP_TYPE.PT_USEABLE)
          {
            bagInfo = mBagList[QMBagType.FUNCTION_ITEM];
          }


          if (bagInfo != null)
          {
            oldMax = bagInfo.Capacity();
            oldCount = bagInfo.Items().Count;
          }
        }
      }

      return oldMax - oldCount;
    }

    private int GetEmptySlotsCapacity(QMBagType bagType, int itemID)
    {
      int count = 0;

      //空的格子数
      var bag = mBagList[bagType];

      // Clamped at 0 so that an over-filled bag does not subtract from the partial-stack room.
      int volume = bag.Capacity() - bag.Items().Count;
      if (volume < 0)
      {
        volume = 0;
      }

      // Example: capacity 50 with 47 slots used and a stack size of 99 gives 3 × 99 = 297.
      count = volume * GetStackAmount(bagType, itemID);

      return count;
    }

    /// <summary>
    /// Room left in slots that already hold this item: the number of such slots times the stack
    /// size, minus their counts. Example: slots of 99 and 30 with stack 99 give 198 − 129 = 69.
    /// </summary>
    private int GetFragmentalCapacity(QMBagType bagType, int itemID)
    {

      int fragmentCount = 0;
      int fragmentUsage = 0;

      //零散的格子数
      var slots = mBagList[bagType].Items();
      if (slots.Count > 0)
      {
        for (int i = 0; i < slots.Count; i++)
        {
          if (slots[i].Item().ItemId() == itemID)
          {
            fragmentCount++;
            fragmentUsage += slots[i].Count();
          }
        }
      }


      var overall = fragmentCount * GetStackAmount(bagType, itemID);
      var restSpace = overall - fragmentUsage;
      return restSpace;
    }

    /// <summary>
    /// Only PROP and POSY_BAG are handled; any other bag, or a missing config, returns 0. A
    /// configured stack of 0, or a posy marked as not stackable, counts as 1.
    /// </summary>
    private int GetStackAmount(QMBagType bagType, int itemID)
    {
      int StackAmount = 0;

      if (bagType == QMBagType.PROP)
      {
        var config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemID);
        if (config != null)
        {
          StackAmount = config.StackCount == 0 ? 1 : config.StackCount;
        }
      }
      else if (bagType == QMBagType.POSY_BAG)
      {
        var config = QMConfigCenter.Instance.PosyConfigManager.GetConfig(itemID);
        if (config != null)
        {
          StackAmount = config.iICanStack == 0 ? 1 : config.iIMaxStack;
        }
      }


      return StackAmount;
    }

    /// <summary>
    /// Units of this posy that still fit in the posy bag, by the same partial-plus-empty rule used
    /// for food props.
    /// </summary>
    private int GetRestCapOfPosy(int posyID)
    {
      return GetFragmentalCapacity(QMBagType.POSY_BAG, posyID) + GetEmptySlotsCapacity(QMBagType.POSY_BAG, posyID);
    }

  }
}
