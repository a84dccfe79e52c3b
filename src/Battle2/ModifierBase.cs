/*
 * Defines the operation kinds and the keyed Source entry that the value modifiers store and
 * combine.
 */
using GameConfig;

namespace Battle2
{
	public abstract class ModifierBase
	{
		public enum SOURCE_OPERATION
		{
			UNKNOWN,
			ADD,
			SUB,
			MUL,
			DIV,
		}

		public class Source
		{
			public ATTRIBUTE_SOURCE_TYPE SourceType
			{
				get;
				private set;
			}

			public string ID
			{
				get;
				private set;
			}

			public float Number
			{
				get;
				private set;
			}

			/// <summary>
			/// Operation is the only property settable after construction; Operate sets it on its
			/// own copy before storing.
			/// </summary>
			public SOURCE_OPERATION Operation
			{
				get;
				set;
			}

			public Source(ATTRIBUTE_SOURCE_TYPE source_type, string id, float number)
			{
				SourceType = source_type;
				ID = id;
				Number = number;
			}
		}
	}
}
