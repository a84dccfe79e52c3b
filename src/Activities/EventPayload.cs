using System;

namespace Activities
{
	/// <summary>
	/// Carries one battle event to the hub's listeners; OnEnd lets the sender continue when no
	/// listener handles it.
	/// </summary>
	public class EventPayload : System.EventArgs
	{
		protected EventKind kind;

		protected int value;

		protected float ratio;

		public EventPayload.EventEndDelegate OnEnd;

		public EventPayload(EventKind aa, int ab, float ac, EventPayload.EventEndDelegate ad)
		{
			this.kind = aa;
			this.value = ab;
			this.ratio = ac;
			this.OnEnd = ad;
		}

		public void SetKind(EventKind aa)
		{
			this.kind = aa;
		}

		public EventKind Kind()
		{
			return this.kind;
		}

		public void SetValue(int aa)
		{
			this.value = aa;
		}

		public int Value()
		{
			return this.value;
		}

		public void SetRatio(float aa)
		{
			this.ratio = aa;
		}

		public float Ratio()
		{
			return this.ratio;
		}

		public delegate void EventEndDelegate();
	}
}
