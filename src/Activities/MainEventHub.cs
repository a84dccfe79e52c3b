/*
 * Routes EventPayload objects to listeners through a lazily created singleton that keeps one
 * combined delegate per EventKind. Initialization seeds a fixed set of kinds; AddHandler and
 * RemoveHandler change only seeded kinds, and Dispatch calls every listener of a kind or, when
 * there are none, runs the payload's end callback and logs an error.
 */
using System.Collections.Generic;

namespace Activities
{
	public class MainEventHub
	{
		public delegate void MainEventHandler(EventPayload e);

		private static MainEventHub mInstance;

		/// <summary>
		/// A null value marks a known kind with no listeners; a missing key makes the kind
		/// unusable.
		/// </summary>
		private Dictionary<EventKind, MainEventHandler> mEventsDelegates = new Dictionary<EventKind, MainEventHandler>();

		// 事件列表
		private event MainEventHandler PVEBossBloodRateEvent;

		private event MainEventHandler PVEHeroEnterEvent;

		private event MainEventHandler PVEHeroBossEnterEvent;

		private event MainEventHandler PVEWaveEndEvent;

		private event MainEventHandler PVEWineEvent;

		private event MainEventHandler TeamConfigSuccessEvent;

		private event MainEventHandler PVPWinEvent;

		private event MainEventHandler PVEEnemyEnterEvent;

		private event MainEventHandler PVEUseSkillEvent;

		private event MainEventHandler OpenLevelRewardEvent;

		private MainEventHub()
		{
		}

		public static MainEventHub Instance()
		{
			// Initialize runs only when the instance is first created.
			if (mInstance == null)
			{
				mInstance = new MainEventHub();
				mInstance.Initialize();
			}

			return mInstance;
		}

		// 系统需要监听的事件在这里进行初始化
		public void Initialize()
		{
			RegisterAllHandler();

			FeatureSwitches.GetInstance().Clear();
		}

		private void RegisterAllHandler()
		{
			this.mEventsDelegates.Clear();
			this.PVEBossBloodRateEvent = null;
			this.PVEHeroEnterEvent = null;
			this.PVEHeroBossEnterEvent = null;
			this.PVEWaveEndEvent = null;
			this.PVPWinEvent = null;
			this.PVEEnemyEnterEvent = null;
			this.PVEUseSkillEvent = null;

			// Delegates are immutable, so each entry snapshots the field; later AddHandler calls
			// update only the dictionary.
			this.mEventsDelegates[EventKind.b] = this.PVEBossBloodRateEvent; // BOSS血量百分比变化
			this.mEventsDelegates[EventKind.A] = this.PVEHeroEnterEvent; // Hero进入战场
			this.mEventsDelegates[EventKind.a] = this.PVEHeroBossEnterEvent; // boss 进入战场
			this.mEventsDelegates[EventKind.B] = this.PVEWaveEndEvent; // Wave结束
			this.mEventsDelegates[EventKind.D] = this.PVEWineEvent;
			this.mEventsDelegates[EventKind.d] = this.TeamConfigSuccessEvent; // 成功配置上阵队伍
			this.mEventsDelegates[EventKind.E] = this.PVPWinEvent; // pvp胜利
			this.mEventsDelegates[EventKind.C] = this.PVEEnemyEnterEvent; // pve敌人来了
			this.mEventsDelegates[EventKind.c] = this.PVEUseSkillEvent; // 使用技能
			this.mEventsDelegates[EventKind.e] = this.OpenLevelRewardEvent;
		}

		public void ClearAllHandlers()
		{
			// Without keys, AddHandler does nothing and every Dispatch logs an error until
			// Initialize runs again.
			this.mEventsDelegates.Clear();
		}

		/// <summary>
		/// 将监听器注册到某个事件中
		/// </summary>
		public void AddHandler(EventKind Key, MainEventHandler handler)
		{
			if (mEventsDelegates.ContainsKey(Key))
			{
				// Adding the same handler twice makes it run twice per Dispatch.
				mEventsDelegates[Key] = (mEventsDelegates[Key] as MainEventHandler) + handler;
			}
		}

		/// <summary>
		/// 将监听器从某个事件中注销
		/// </summary>
		public void RemoveHandler(EventKind Key, MainEventHandler handler)
		{
			if (mEventsDelegates.ContainsKey(Key))
			{
				// Removes the last matching occurrence; removing the only listener leaves null.
				mEventsDelegates[Key] = (mEventsDelegates[Key] as MainEventHandler) - handler;
			}
		}

		/// <summary>
		/// 调用某个事件，调用某个事件就会将该事件已注册的监听器全部调用
		/// </summary>
		public void Dispatch(EventKind Key, EventPayload e)
		{
			if (mEventsDelegates.ContainsKey(Key) && mEventsDelegates[Key] != null)
			{
				mEventsDelegates[Key](e);
			}
			else
			{
				// The end callback runs here because no listener exists to call it.
				if (e.OnEnd != null)
				{
					e.OnEnd();
				}

				UnityMiddleWare.LogError(Strings.EncodedStringCache.FP() + Key + Strings.EncodedStringCache.Fp());
			}
		}
	}
}
