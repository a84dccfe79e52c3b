/*
 * Integer counterpart of the float modifier, with the same copy-on-operate add and remove of keyed
 * sources and the same multiply-then-add recalculation. The current and base values are stored
 * through GenuineGuard XOR helpers in the Encoded fields instead of the base class's plain fields.
 * Every read and write goes through the overridden getters and setters, including those the base
 * constructors call.
 */
using GameConfig;
using IntroBehaviours;

namespace Battle2
{
	public class IntModifier : ValueModifier<int>
	{
		/// <summary>
		/// Hold the current and base values in encoded form; read them only through GetCurrentValue
		/// and GetBaseValue.
		/// </summary>
		protected int EncodedValue;
		protected int EncodedBaseValue;

		public IntModifier() : this(0)
		{
		}

		public IntModifier(int value) : base(value)
		{
		}

		public IntModifier(IntModifier other) : base((ValueModifier<int>)other)
		{
		}

		protected override void Recalculate()
		{
			// Works in float and truncates toward zero at the end; e.g. base 7 with DIV 2 and ADD
			// 1 gives 3.5+1 = 4.5, stored as 4, and -4.5 would become -4.
			float multiplied = this.GetBaseValue();
			float added = 0f;
			foreach (ATTRIBUTE_SOURCE_TYPE sourceType in Sources.Keys)
			{
				foreach (ModifierBase.Source source in Sources[sourceType].Values)
				{
					if (source != null)
					{
						switch (source.Operation)
						{
						case ModifierBase.SOURCE_OPERATION.ADD:
							added += source.Number;
							break;
						case ModifierBase.SOURCE_OPERATION.SUB:
							added -= source.Number;
							break;
						case ModifierBase.SOURCE_OPERATION.MUL:
							multiplied *= source.Number;
							break;
						case ModifierBase.SOURCE_OPERATION.DIV:
							multiplied /= source.Number;
							break;
						default:
							UnityMiddleWare.LogError("UtilitySeparateAttribute::ReCalcValue()___Error!__无此运算符:" + source.Operation);
							break;
						}
					}
				}
			}
			this.SetCurrentValue((int)(multiplied + added));
		}

		private static IntModifier Operate(IntModifier original, ModifierBase.Source source, ModifierBase.SOURCE_OPERATION operation)
		{
			ModifierBase.SOURCE_OPERATION inverse = ModifierBase.SOURCE_OPERATION.UNKNOWN;
			switch (operation)
			{
			case ModifierBase.SOURCE_OPERATION.ADD:
				inverse = ModifierBase.SOURCE_OPERATION.SUB;
				break;
			case ModifierBase.SOURCE_OPERATION.SUB:
				inverse = ModifierBase.SOURCE_OPERATION.ADD;
				break;
			case ModifierBase.SOURCE_OPERATION.MUL:
				inverse = ModifierBase.SOURCE_OPERATION.DIV;
				break;
			case ModifierBase.SOURCE_OPERATION.DIV:
				inverse = ModifierBase.SOURCE_OPERATION.MUL;
				break;
			default:
				UnityMiddleWare.LogError("UtilitySeparateAttribute::Operate()___Error!__无此运算符:" + operation);
				break;
			}
			// The base copy constructor calls the overridden setters, so the copy's encoded fields
			// are written afresh from decoded values.
			IntModifier result = new IntModifier(original);
			if (source != null)
			{
				ATTRIBUTE_SOURCE_TYPE sourceType = source.SourceType;
				string id = source.ID;
				if (result.ContainsSource(source))
				{
					ModifierBase.Source existing = result.Sources[sourceType][id];
					// Removal needs the inverse operation, e.g. an earlier MUL is cancelled by a
					// DIV with the same type and id; any other pairing is logged and ignored.
					if (inverse == existing.Operation)
					{
						result.Sources[sourceType].Remove(id);
					}
					else
					{
						UnityMiddleWare.LogError("UtilitySeparateAttribute::Add()___Error!__同一来源，同一ID，不同运算符：" + sourceType + " , " + id + " , " + inverse);
					}
				}
				else
				{
					source = new ModifierBase.Source(sourceType, id, source.Number);
					source.Operation = operation;
					result.Sources[sourceType].Add(id, source);
				}
			}
			else
			{
				UnityMiddleWare.LogError("UtilitySeparateAttribute::Operate()___Error!__attr at b 为空！");
			}
			result.Recalculate();
			return result;
		}

		protected override void SetCurrentValue(int value)
		{
			// Encodes with XorInt, and the getter decodes with XorIntWithKey, so values round-trip
			// only while those two helpers undo each other.
			EncodedValue = GenuineGuard.XorInt(value);
		}

		/// <summary>
		/// Returns the decoded current value, the same result as GetCurrentValue.
		/// </summary>
		public int IntValue() { return GetCurrentValue(); }

		public override int GetCurrentValue()
		{
			return GenuineGuard.XorIntWithKey(EncodedValue);
		}

		protected override void SetBaseValue(int value)
		{
			EncodedBaseValue = GenuineGuard.XorInt(value);
		}

		protected override int GetBaseValue()
		{
			return GenuineGuard.XorIntWithKey(EncodedBaseValue);
		}

		// Callers pass a modifier where its current value is wanted.
		public static implicit operator int(IntModifier modifier)
		{
			return modifier.GetCurrentValue();
		}

		public static IntModifier operator +(IntModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.ADD);
		}

		public static IntModifier operator -(IntModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.SUB);
		}

		public static IntModifier operator *(IntModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.MUL);
		}

		public static IntModifier operator /(IntModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.DIV);
		}
	}
}
