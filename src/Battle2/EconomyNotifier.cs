/*
 * Broadcasts economy resource changes through one lazily created shared instance. Callers get it
 * with GetInstance, register handlers with Subscribe, and Notify passes the resource type and the
 * new and old values to every combined handler.
 */
using System;

namespace Battle2 {
	public class EconomyNotifier {
		public delegate void OnResourceChange(ECONOMY_RESOURCE_TYPE type, int newValue, int oldValue);

		private EconomyNotifier() {
		}

		public static EconomyNotifier GetInstance() {
			if (EconomyNotifier.m_instance == null) {
				EconomyNotifier.m_instance = new EconomyNotifier();
			}
			return EconomyNotifier.m_instance;
		}

		public void Notify(ECONOMY_RESOURCE_TYPE type, int newValue, int oldValue) {
			// With no subscribers the delegate is null, and invoking it would throw.
			if (this.ResourceChanged != null) {
				this.ResourceChanged(type, newValue, oldValue);
			}
		}

		public void Subscribe(EconomyNotifier.OnResourceChange handler) {
			if (EconomyNotifier.m_instance != null) {
				this.ResourceChanged = (EconomyNotifier.OnResourceChange)Delegate.Combine(this.ResourceChanged, handler);
			}
		}

		public void Unsubscribe(EconomyNotifier.OnResourceChange handler) {
			if (EconomyNotifier.m_instance != null) {
				// Removing a handler that was never added leaves the list unchanged.
				this.ResourceChanged = (EconomyNotifier.OnResourceChange)Delegate.Remove(this.ResourceChanged, handler);
			}
		}

		private static EconomyNotifier m_instance;

		public EconomyNotifier.OnResourceChange ResourceChanged;
	}
}
