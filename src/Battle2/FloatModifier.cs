/*
 * Holds a float value built from a base value and a set of keyed sources, each applied as add,
 * subtract, multiply or divide. The operators leave the modifier unchanged: Operate copies it,
 * adds the source to the copy or removes a stored entry that has the inverse operation, then
 * recalculates the copy. Recalculate applies every multiply and divide to the base and then adds
 * the net of the additive sources.
 */
using GameConfig;
using IntroBehaviours;

namespace Battle2
{
	public class FloatModifier : ValueModifier<float>
	{
		public FloatModifier() : this(0f)
		{
		}

		public FloatModifier(float value) : base(value)
		{
		}

		public FloatModifier(FloatModifier other) : base((ValueModifier<float>)other)
		{
		}

		protected override void Recalculate()
		{
			// Multiplicative sources apply to the base only, while additive ones are summed apart;
			// e.g. base 10 with MUL 2 and ADD 5 gives 10*2+5 = 25, not (10+5)*2. Dividing by 0
			// follows float rules and gives infinity or NaN.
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
			this.SetCurrentValue(multiplied + added);
		}

		private static FloatModifier Operate(FloatModifier original, ModifierBase.Source source, ModifierBase.SOURCE_OPERATION operation)
		{
			// The inverse is the operation a stored entry must hold for this call to cancel it, as
			// when subtracting a source that was added earlier.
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
			FloatModifier result = new FloatModifier(original);
			if (source != null)
			{
				ATTRIBUTE_SOURCE_TYPE sourceType = source.SourceType;
				string id = source.ID;
				// Matching uses source type and id only; the passed Number is not compared, so
				// removal drops whatever number was stored.
				if (result.ContainsSource(source))
				{
					ModifierBase.Source existing = result.Sources[sourceType][id];
					if (inverse == existing.Operation)
					{
						result.Sources[sourceType].Remove(id);
					}
					else
					{
						// Applying the same key with a non-inverse operation, such as ADD twice,
						// leaves the copy's sources unchanged apart from this log.
						UnityMiddleWare.LogError("UtilitySeparateAttribute::Add()___Error!__同一来源，同一ID，不同运算符：" + sourceType + " , " + id + " , " + inverse);
					}
				}
				else
				{
					// Records the operation on a copy of the passed Source, which is then stored in
					// the result, so the same Source applied elsewhere keeps this one's operation.
					source = new ModifierBase.Source(sourceType, id, source.Number);
					source.Operation = operation;
					result.Sources[sourceType].Add(id, source);
				}
			}
			else
			{
				UnityMiddleWare.LogError("UtilitySeparateAttribute::Operate()___Error!__attr at b 为空！");
			}
			// Runs even when no source changed, so the returned copy's value matches its sources.
			result.Recalculate();
			return result;
		}

		// Callers pass a modifier where its current value is wanted.
		public static implicit operator float(FloatModifier modifier)
		{
			return modifier.GetCurrentValue();
		}

		public static FloatModifier operator +(FloatModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.ADD);
		}

		/// <summary>
		/// E.g. (m + s) - s with the same type and id yields a modifier whose sources match m's
		/// again.
		/// </summary>
		public static FloatModifier operator -(FloatModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.SUB);
		}

		public static FloatModifier operator *(FloatModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.MUL);
		}

		public static FloatModifier operator /(FloatModifier modifier, ModifierBase.Source source)
		{
			return Operate(modifier, source, ModifierBase.SOURCE_OPERATION.DIV);
		}
	}
}
