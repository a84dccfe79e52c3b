/*
 * Base for modifiers that hold a base value, a current value and sources grouped by source type
 * and keyed by id. Every constructor chains to the parameterless one, which creates an empty
 * bucket for each of ten source types, so subclasses can index Sources by any of them without a
 * check. Subclasses supply Recalculate and can override the value getters and setters to store
 * values differently.
 */
using System.Collections.Generic;
using GameConfig;
using Battle2;

namespace IntroBehaviours
{
	public abstract class ValueModifier<T0> : ModifierBase
	{
		private T0 currentValue;
		private T0 baseValue;
		/// <summary>
		/// Outer key is the source type and inner key the source id, so each type and id pair holds
		/// at most one entry.
		/// </summary>
		protected Dictionary<ATTRIBUTE_SOURCE_TYPE, Dictionary<string, ModifierBase.Source>> Sources = new Dictionary<ATTRIBUTE_SOURCE_TYPE, Dictionary<string, ModifierBase.Source>>();

		protected abstract void Recalculate();

		public ValueModifier()
		{
			Sources.Clear();
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.ITEM, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.BUFF, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.EQUIP, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.ARTIFICATT, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.BASE_VALUE, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.TALENT, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.PLAYER, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.GUILD, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.PET_EVOLUTION, new Dictionary<string, ModifierBase.Source>());
			Sources.Add(ATTRIBUTE_SOURCE_TYPE.MALL_EQUIP, new Dictionary<string, ModifierBase.Source>());
		}

		public ValueModifier(T0 value) : this()
		{
			this.SetBaseValue(value);
			// Sets the current value equal to the base without calling Recalculate; this matches
			// because no sources exist yet.
			this.SetCurrentValue(value);
		}

		public ValueModifier(ValueModifier<T0> other) : this()
		{
			if (other != null)
			{
				// The current value is copied as it stands, not recalculated; Source objects are
				// shared with the other modifier, while only the dictionaries are new.
				this.SetBaseValue(other.GetBaseValue());
				this.SetCurrentValue(other.GetCurrentValue());
				// Replaces the fresh buckets with a new outer dictionary holding copies of the
				// buckets of the other modifier.
				Sources = new Dictionary<ATTRIBUTE_SOURCE_TYPE, Dictionary<string, ModifierBase.Source>>();
				foreach (KeyValuePair<ATTRIBUTE_SOURCE_TYPE, Dictionary<string, ModifierBase.Source>> pair in other.Sources)
				{
					Sources.Add(pair.Key, new Dictionary<string, ModifierBase.Source>(pair.Value));
				}
			}
			else
			{
				UnityMiddleWare.LogError("UtilitySeparateAttribute::UtilitySeparateAttribute(MgrAttribute_4 attr:)___Error!__attr参数为空！");
			}
		}

		protected virtual void SetCurrentValue(T0 value)
		{
			currentValue = value;
		}

		public virtual T0 GetCurrentValue()
		{
			return currentValue;
		}

		// Callers read the current value as GetValue(), Value() and ConvertToShow() too.
		public T0 GetValue() { return GetCurrentValue(); }

		public T0 Value() { return GetCurrentValue(); }

		public T0 ConvertToShow() { return GetCurrentValue(); }

		public T0 GetFinalNum() { return GetCurrentValue(); }

		protected virtual void SetBaseValue(T0 value)
		{
			baseValue = value;
		}

		protected virtual T0 GetBaseValue()
		{
			return baseValue;
		}

		/// <summary>
		/// False for null or for a type without a bucket; otherwise true when the id is in that
		/// type's bucket.
		/// </summary>
		protected bool ContainsSource(ModifierBase.Source source)
		{
			if (source != null)
			{
				if (Sources.ContainsKey(source.SourceType))
				{
					return Sources[source.SourceType].ContainsKey(source.ID);
				}
				return false;
			}
			return false;
		}
	}
}
