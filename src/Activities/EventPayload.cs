/*
 * Carries an event kind, an integer, a float ratio and an optional completion callback into
 * MainEventHub.Dispatch; the three data fields stay writable after construction.
 */
using System;

namespace Activities
{
	public class EventPayload : System.EventArgs
	{
		protected EventKind kind;

		protected int value;

		protected float ratio;

		/// <summary>
		/// Dispatch calls this only when no listener handles the kind; otherwise calling it is left
		/// to the listeners. Null is allowed.
		/// </summary>
		public EventPayload.EventEndDelegate OnEnd;

		public EventPayload(EventKind kind, int value, float ratio, EventPayload.EventEndDelegate onEnd)
		{
			this.kind = kind;
			this.value = value;
			this.ratio = ratio;
			this.OnEnd = onEnd;
		}

		public void SetKind(EventKind kind)
		{
			this.kind = kind;
		}

		public EventKind Kind()
		{
			return this.kind;
		}

		public void SetValue(int value)
		{
			this.value = value;
		}

		public int Value()
		{
			return this.value;
		}

		public void SetRatio(float ratio)
		{
			this.ratio = ratio;
		}

		public float Ratio()
		{
			return this.ratio;
		}

		public delegate void EventEndDelegate();
	}
}
