/*
 * Shared base for equipment items. The constructors load the EquipConfig by item id, and most
 * ItemBase queries are answered straight from that config. It holds strengthen level, worn slot
 * index (-1 when not worn), gold and exp spent, and the equip kind. SetLevel stores a level,
 * reruns the subclass's HasSlot, notifies the hero in the worn slot and fires AttributeChanged
 * listeners. BuildAttrTexts turns one attribute and its value into a localized label and a display
 * string.
 */
using UnityEngine;
using GameConfig;
using Traps;
using Battle2;
using Display;

namespace IntroBehaviours
{
    /// <summary>
    /// 装备
    /// </summary>
    public abstract class EquipmentBase : ItemBase
    {
		/// <summary>
		/// Listener type for attribute changes. AttributeChanged can hold several listeners, added
		/// and removed through the listener methods below.
		/// </summary>
		public delegate void AttributeChange();
		protected EquipConfig Config;
		protected int Level = 0;
		/// <summary>
		/// -1 means not worn; any other value is cast to FIGHT_EQUIP_INDEX to find the hero.
		/// </summary>
		private int m_fight_index = -1;
		protected AttributeChange AttributeChanged;
		public EquipmentBase(int instance, GameProtocol.ItemInfo item) : base(instance, item)
		{
			// This calls ItemBase's own ItemId(). NormalEquipment's override reads m_config, which
			// is set only after this constructor returns.
			Config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(base.ItemId());
		}

		public EquipmentBase(int id) : base(id)
		{
			Config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
		}

        /// <summary>
        /// Each subclass supplies its slot id and item id. This SlotId hides ItemBase's instead of
        /// overriding it.
        /// </summary>
        abstract public new int SlotId();
        abstract public override int ItemId();
		
		/// <summary>
		/// Recompute hook, empty here. SetLevel calls it so that subclasses rebuild their stats
		/// before anyone is notified.
		/// </summary>
		protected virtual void HasSlot()
		{

		}

		public override string ItemName()
		{ return Config.Icon; }

		#region IItemInterface
		public override int GetMaxStack()
		{ return Config.Name; }

		public override bool IsStackable()
		{ return Config.IsStack; }

		public override int GetBaseValue()
		{ return Config.StackCount; }

		public override bool IsUsable()
		{ return Config.IsOnly; }

		public override bool IsTradable()
		{ return Config.IsSell; }

		public override GameConfig.enResourceType GetResourceType()
		{ return Config.MoneyType; }

		public override int GetCategory()
		{ return Config.SalePrice; }

		public override ITEM_QUALITY GetQuality()
		{ return Config.Quality; }
		#endregion

		/// <summary>
		/// Slot the piece fits, from the config EquipPos. NormalEquipment uses it to choose attack
		/// or HP as its headline stat.
		/// </summary>
		public GameProtocol.enHeroEquipType ItemCount
		{
			get { return Config.EquipPos; }
		}

		/// <summary>
		/// Gold spent, set by SetItemCount(int) and read through ItemType.
		/// </summary>
		private int consume_gold_num = 0;

		public int ItemType
		{
			get { return consume_gold_num; }
		}

		public void SetItemCount(int value)
		{
			consume_gold_num = value;
		}

		public EquipConfig ObtainedTime()
		{
			return Config;
		}
        /// <summary>
        /// 武将是或否装备
        /// </summary>
        public int FightIndex
        {
            get { return m_fight_index; }
        }

        public void SetFightIndex(int value)
        {
            m_fight_index = value;
        }

        /// <summary>
        /// True whenever the fight index is not -1.
        /// </summary>
        public bool IsEquipped
        {
            get { return !(FightIndex == -1); }
        }
        /// <summary>
        /// 等级
        /// </summary>
        public int GetLevel()
        {
            return Level;
        }

        /// <summary>
        /// Order matters here: stats are rebuilt before the hero and listeners are told, so they
        /// read the new values.
        /// </summary>
        public void SetLevel(int value)
        {
            Level = value;

            HasSlot();

            if (FightIndex != -1)
            {
                Hero hero = GameContext.Instance().mainPlayer.GetFightHero((FIGHT_EQUIP_INDEX)FightIndex);
                if (hero != null)
                {
                    hero.NotifyAttributeChanged();
                }
            }

			// Invoking a null delegate would throw, and the field stays null until a listener is
			// added.
			if(AttributeChanged != null)
			{
				AttributeChanged();
			}
        }

		public void AddAttributeListener(AttributeChange changer)
		{
			AttributeChanged += changer;
		}

		public void RemoveAttributeListener(AttributeChange changer)
		{
			AttributeChanged -= changer;
		}


		public enum EquipType
		{
			EQUIP,
			JEWELRY
		}

		/// <summary>
		/// EQUIP or JEWELRY, set by subclass constructors.
		/// </summary>
		private EquipType equip_kind;

		public EquipType GetKind()
		{
			return equip_kind;
		}

		public void SetKind(EquipType value)
		{
			equip_kind = value;
		}


		private int consume_exp;

		public int GetExp()
		{
			return consume_exp;
		}

		public void SetExp(int value)
		{
			consume_exp = value;
		}

		

		/// <summary>
		/// One attribute for display: its type and its boxed value. BuildAttrTexts formats a
		/// TupleClass&lt;int&gt; or a TupleClass&lt;float&gt;.
		/// </summary>
		public struct ShowAttrType
		{
			public SOLDIER_ATTRIBUTE_TYPE type;
			public object value;
		}	

		public ShowAttrType CreateAttrInfo( SOLDIER_ATTRIBUTE_TYPE type , object value)
		{
			ShowAttrType showAttr = new ShowAttrType();
			showAttr.type = type;
			showAttr.value = value;
			return showAttr;
		}

		/// <summary>
		/// Returns a pair of label and value. The label depends on the type. For attack with a hero
		/// config it also depends on the hero's output type and isPercent; without a config, one
		/// fixed text is used. Types not listed keep an empty label.
		/// </summary>
		public string[] BuildAttrTexts(ShowAttrType attrType , HeroConfig heroConfig , bool isPercent)
		{	
			string[] attrName = new string[2];
			attrName[0] = string.Empty;
			attrName[1] = string.Empty;
			
			
			switch(attrType.type)
			{
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK:
				if(heroConfig != null)
				{
					switch(heroConfig.OutputType)
					{
					case SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICAL:
						if(isPercent)
						{
							attrName[0] = LocalizedText2.GetTextById(15343);
						}
						else 
							attrName[0] = LocalizedText2.GetTextById(11003);
						break;
					case SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC:
						if(isPercent)
						{
							attrName[0] = LocalizedText2.GetTextById(15161);
						}
						else 
							attrName[0] = LocalizedText2.GetTextById(11016);
						break;
					default:
						if (isPercent)
						{
							attrName[0] = LocalizedText2.GetTextById(15342);
						}
						else 
							attrName[0] = LocalizedText2.GetTextById(11002);
						break;
					}
				}
				else
				{
					attrName[0] = LocalizedText2.GetTextById(15002);
				}
				break;			
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HP:
				attrName[0] = LocalizedText2.GetTextById(11001);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_MAGIC_REDUCE:
				if (isPercent)
				{
					attrName[0] = LocalizedText2.GetTextById(15345);
				}
				else 
					attrName[0] = LocalizedText2.GetTextById(11005);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DAMAGE_REDUCE:
				if (isPercent)
				{
					attrName[0] = LocalizedText2.GetTextById(15344);
				}
				else 
					attrName[0] = LocalizedText2.GetTextById(11004);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK_CUSTOM:
				if (isPercent)
				{
					attrName[0] = LocalizedText2.GetTextById(15342);
				}
				else 
					attrName[0] = LocalizedText2.GetTextById(11002);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DAMAGE_REDUCE_CUSTOM:
				if (isPercent)
				{
					attrName[0] = LocalizedText2.GetTextById(15343);
				}
				else 
					attrName[0] = LocalizedText2.GetTextById(11003);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_MAGIC_REDUCE_CUSTOM:
				if (isPercent)
				{
					attrName[0] = LocalizedText2.GetTextById(15161);
				}
				else 
					attrName[0] = LocalizedText2.GetTextById(11016);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DAMAGE_ADD:
				attrName[0] = LocalizedText2.GetTextById(11009);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_CRITICAL_ADD:
				attrName[0] = LocalizedText2.GetTextById(11011);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_CRITICAL_REDUCE:
				attrName[0] = LocalizedText2.GetTextById(11012);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HEAL_ADD:
				attrName[0] = LocalizedText2.GetTextById(11013);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HEAL_REDUCE:
				attrName[0] = LocalizedText2.GetTextById(11014);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_SPEED:
				attrName[0] = LocalizedText2.GetTextById(11015);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_MAGIC_DAMAGE_ADD:
				attrName[0] = LocalizedText2.GetTextById(11010);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_PVP_DAMAGE_REDUCE:
				attrName[0] = LocalizedText2.GetTextById(15271);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_PVP_DAMAGE_ADD:
				attrName[0] = LocalizedText2.GetTextById(15270);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HIT:
				attrName[0] = LocalizedText2.GetTextById(11007);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_LUCK_HIT:
				attrName[0] = LocalizedText2.GetTextById(11006);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DODGE:
				attrName[0] = LocalizedText2.GetTextById(11008);
				break;
			case SOLDIER_ATTRIBUTE_TYPE.SOLDIER_LUCK_HIT_DEFENCE:
				attrName[0] = LocalizedText2.GetTextById(110081);
				break;
			}
			
			// Int values print as they are. Float values are fractions shown as a percent with up
			// to two decimals: 0.5 gives "50%" and 0.125 gives "12.5%". Any other value prints
			// "0".
			if(attrType.value is TupleClass<int>)
			{
				attrName[1] = ((TupleClass<int>)attrType.value).Value1.ToString();
			}
			else if (attrType.value is TupleClass<float>)
			{
				string perecentNum = (((TupleClass<float>)attrType.value).Value1 * 100).ToString();
				if(perecentNum.Contains("."))
				{
					attrName[1] = string.Format("{0:0.##}",((TupleClass<float>)attrType.value).Value1 * 100).ToString() + "%";
				}
				else
					attrName[1] = perecentNum + "%";
			}
			else
				attrName[1] = "0"; 
			
			return attrName;			
		}		
	}
}
