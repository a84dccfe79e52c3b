/*
 * Plays scripted battle story steps in response to battle events during a PVE level. StartPVELevel
 * copies the level's trigger configs, grouped by trigger mode, into a per-level table. Each event
 * handler picks the configs that match its payload, removes them so they fire once, and passes
 * them as a batch to AddStoryToList. Batches wait in mPrepareStoryList and play one at a time:
 * DoStory hands the head config to StoryBehaviour, which calls EndStory when the step finishes.
 * EndStory fires the event's end callback after the last queued step of that mode, then starts the
 * next step. ForceEndStory and EndPveLevel clear all of this shared state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using Activities;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class BattleStoryManager : MonoBehaviour
{
    /// <summary>
    /// Lazily created singleton. The getter loads and instantiates the prefab, adds this component,
    /// keeps the object across scene loads and calls Init. OnDestroy nulls the field, so the next
    /// access builds a fresh instance.
    /// </summary>
    static BattleStoryManager mInstance = null;
    public static BattleStoryManager Instance
    {
        get
        {
            if (mInstance != null)
            {
                return mInstance;
            }

            GameObject prefab = Resources.Load("BattleStoryManager") as GameObject;
            prefab = UnityMiddleWare.InstantiateGameObject(prefab);

            prefab.name = "BattleStoryManager";
            mInstance = prefab.AddComponent<BattleStoryManager>();
            DontDestroyOnLoad(prefab);
            // Init runs only on this creation path, so the event handlers are registered once per
            // instance.
            mInstance.Init();
            return mInstance;
        }
    }

    /// <summary>
    /// Resolved in Awake from the "BattleSceneCanvas" child. DoStory calls into it without a null
    /// check, so the prefab must contain that child.
    /// </summary>
    private StoryBehaviour mStoryBehaviour;

    public GameObject RootObj
    {
        get
        {
            return this.gameObject;
        }
    }

    /// <summary>
    /// The config that is playing now, or null when idle. EndStory reads its trigger mode to decide
    /// whether to fire the batch callback.
    /// </summary>
    BattleStoryTriggerConfig mCurStoryConfig;
    /// <summary>
    /// Pending story steps. The head is the one playing; EndStory removes the finished one and
    /// starts the new head.
    /// </summary>
    List<BattleStoryTriggerConfig> mPrepareStoryList = new List<BattleStoryTriggerConfig>();
    /// <summary>
    /// One end callback per trigger mode; a later batch of the same mode adds its callback to the
    /// earlier one.
    /// </summary>
    Dictionary<QMBattleStoryTriggerTypeMode, EventPayload.EventEndDelegate> mPrepareStoryDelegate = new Dictionary<QMBattleStoryTriggerTypeMode, EventPayload.EventEndDelegate>();
    /// <summary>
    /// Per-level trigger table filled by StartPVELevel. Handlers remove entries as they fire, so a
    /// trigger plays at most once per level.
    /// </summary>
    Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> mListCurLevelStory = new Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>>();
    /// <summary>
    /// Monsters spawned by story steps, keyed by the config's MonsterIndex. Later disappear, action
    /// and move steps look them up here.
    /// </summary>
    Dictionary<int, StoryMonsterSoldierBehaviour> mStoryMonsterList = new Dictionary<int, StoryMonsterSoldierBehaviour>();

    /// <summary>
    /// A duplicate index replaces the earlier monster instead of throwing.
    /// </summary>
    public void AddMonster(int index, StoryMonsterSoldierBehaviour smsb)
    {
        if (mStoryMonsterList.ContainsKey(index) == true)
        {
            mStoryMonsterList[index] = smsb;
        }
        else
        {
            mStoryMonsterList.Add(index, smsb);
        }
    }

    /// <summary>
    /// Returns null for an unknown index. StoryBehaviour then ends the step at once instead of
    /// waiting on a monster.
    /// </summary>
    public StoryMonsterSoldierBehaviour GetMonster(int index)
    {
        if (mStoryMonsterList.ContainsKey(index) == true)
        {
            return mStoryMonsterList[index];
        }

        return null;
    }

	void Awake()
    {
        mStoryBehaviour = transform.FindChild("BattleSceneCanvas").GetComponent<StoryBehaviour>();
    }

    /// <summary>
    /// Subscribes the six trigger handlers to MainEventHub. OnDestroy removes them through
    /// UnRegisterHandler.
    /// </summary>
    void Init()
    {
        IsDoingStory = false;

        MainEventHub.Instance().AddHandler(EventKind.BossBloodRate, BossBloodRateStory);
        MainEventHub.Instance().AddHandler(EventKind.HeroBossEnter, HeroBossEnterStory);
        MainEventHub.Instance().AddHandler(EventKind.HeroEnter, HeroEnterStory);
        MainEventHub.Instance().AddHandler(EventKind.WaveEnd, WaveEndStory);
        MainEventHub.Instance().AddHandler(EventKind.NormalEnemyEnter, NormalEnemyEnterStory);
        MainEventHub.Instance().AddHandler(EventKind.UseSkill, UseSkillStory);
    }

    public bool IsDoingStory
    {
        get;
        set;
    }

    /// <summary>
    /// For a level already passed, this returns before any reset. No triggers load, and the state
    /// from the previous call stays as it was.
    /// </summary>
    public void StartPVELevel(int big_level_id, int level_id)
    {
        if (GameContext.GetInstance().SelfPlayer().GetPveInfo().IsSmallLevelPassed2(big_level_id, level_id))
        {
            UnityMiddleWare.LogWarning("current level " + level_id + "is replay");
            return;
        }

        mCurStoryConfig = null;
        IsDoingStory = false;
        mPrepareStoryList.Clear();
        mListCurLevelStory.Clear();
        mPrepareStoryDelegate.Clear();
        mStoryMonsterList.Clear();

        Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> list = QMConfigCenter.Instance.BattleStoryTriggerConfigMgr.GetBattleStoryTriggerConf(level_id);
        if (list != null)
        {
            // Each list is copied into a new list. Removing fired triggers therefore changes only
            // this table, not the lists held by the config manager.
            foreach (KeyValuePair<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> item in list)
            {
                List<BattleStoryTriggerConfig> h = new List<BattleStoryTriggerConfig>();
                h.AddRange(item.Value);
                mListCurLevelStory.Add(item.Key, h);
            }
        }
    }

    /// <summary>
    /// Ends the current step and then hides the speak area, finger and picture overlay through
    /// StoryBehaviour.End.
    /// </summary>
    public void EndPveLevel()
    {
        ForceEndStory();

        if (mStoryBehaviour != null)
        {
            mStoryBehaviour.End();
        }
    }

    /// <summary>
    /// StopAllCoroutines cancels the delayed AddStoryToList calls started by NormalEnemyEnter and
    /// UseSkill, so a batch cannot arrive after the reset. Pending end callbacks are dropped
    /// without being invoked.
    /// </summary>
    public void ForceEndStory()
    {
        StopAllCoroutines();
        mPrepareStoryList.Clear();
        mListCurLevelStory.Clear();
        mPrepareStoryDelegate.Clear();
        mStoryMonsterList.Clear();

        mCurStoryConfig = null;
        IsDoingStory = false;

        if (mStoryBehaviour != null)
        {
            mStoryBehaviour.ForceEndStory();
        }
    }

    public bool CurLevelHasStory()
    {
        return mListCurLevelStory.Count > 0 ? true : false;
    }

    /// <summary>
    /// True while the mode key exists, even after all its triggers have fired and its list is
    /// empty.
    /// </summary>
    public bool CurLevelHasStory(QMBattleStoryTriggerTypeMode type)
    {
        return mListCurLevelStory.ContainsKey(type);
    }

    /// <summary>
    /// Returns the live list, not a copy. Changing it changes which triggers can still fire.
    /// </summary>
    public List<BattleStoryTriggerConfig> GetLevelStoryByTriggerMode(QMBattleStoryTriggerTypeMode type)
    {
        if (CurLevelHasStory(type) == true)
        {
            return mListCurLevelStory[type];
        }

        return null;
    }

    /// <summary> 添加剧情类型的配置 </summary>
    void AddStoryToList(List<BattleStoryTriggerConfig> list, EventPayload.EventEndDelegate story_end_delegate)
    {
        // Appends to the pending batch while a story is running; otherwise replaces it.
        if (IsDoingStory == false)
        {
            mPrepareStoryList.Clear();
        }
        mPrepareStoryList.AddRange(list);

        // The callback is keyed by the mode of the first config. Each handler only batches configs
        // of one mode. Example: two WaveEnd batches queued while a story plays combine into one
        // multicast delegate, and both callbacks fire when the last WaveEnd step ends.
        if (list.Count > 0)
        {
            if (mPrepareStoryDelegate.ContainsKey(list[0].TriggerTypeMode) == false)
            {
                mPrepareStoryDelegate.Add(list[0].TriggerTypeMode, story_end_delegate);
            }
            else
            {
                mPrepareStoryDelegate[list[0].TriggerTypeMode] += story_end_delegate;
            }
        }

        // While a story is playing, the new batch only waits; EndStory starts it later.
        if (IsDoingStory == false && mPrepareStoryList.Count > 0)
        {
            DoStory(mPrepareStoryList[0]);
        }
    }

    /// <summary>
    /// Delayed variant run through StartCoroutine. ForceEndStory cancels it while it waits.
    /// </summary>
    IEnumerator AddStoryToList(float dalayTime, List<BattleStoryTriggerConfig> list, EventPayload.EventEndDelegate story_end_delegate)
    {
        yield return new WaitForSeconds(dalayTime);

        AddStoryToList(list, story_end_delegate);
    }

    /// <summary> 开始执行剧情 </summary>
    void DoStory(BattleStoryTriggerConfig bstc)
    {
        // Only one step plays at a time. A call while busy is logged and dropped, so callers queue
        // through AddStoryToList instead.
        if (IsDoingStory == false)
        {
            IsDoingStory = true;
            mCurStoryConfig = bstc;

            // Every type except the hide-scenes step switches the fight to STORY mode and calls
            // StartSilenceAll. EndStory reverses this.
            if (bstc.StoryType != QMStoryType.START_HIDE_SECNES)
            {
                FightController.GetInstance().SetFightMode(FightController.FIGHT_MODE.STORY);
                FightController.GetInstance().StartSilenceAll();
            }

            // IsDoingStory stays true until StoryBehaviour calls EndStory, so queued configs keep
            // waiting.
            mStoryBehaviour.StartStoryAction(bstc);
        }
        else
        {
            UnityMiddleWare.LogError("error: already in the story, but you want do another story!");
        }
    }

    /// <summary> 结束剧情 </summary>
    public void EndStory()
    {
        if (mCurStoryConfig != null)
        {
            // Hide-scenes never entered story mode. The finger step restores normal mode itself in
            // FingerTargetClick before calling EndStory, so both are skipped here.
            if (mCurStoryConfig.StoryType != QMStoryType.START_HIDE_SECNES
             && mCurStoryConfig.StoryType != QMStoryType.START_FINGER)
            {
                FightController.GetInstance().SetFightMode(FightController.FIGHT_MODE.NORMAL_FIGHT);
                FightController.GetInstance().EndSilenceAll();
            }

            // The end callback fires only when the last pending story of its mode finishes, so the
            // event waits for the whole batch.
            if (mPrepareStoryList.FindAll(s => s.TriggerTypeMode == mCurStoryConfig.TriggerTypeMode).Count == 1)
            {
                if (mPrepareStoryDelegate != null)
                {
                    if (mPrepareStoryDelegate.ContainsKey(mCurStoryConfig.TriggerTypeMode) == true)
                    {
                        if (mPrepareStoryDelegate[mCurStoryConfig.TriggerTypeMode] != null)
                        {
                            // Example: a batch of three HERO_ENTER steps. The pending counts at
                            // their ends are 3, 2 and 1, so only the third end invokes the
                            // callback. The callback is then removed so a later batch starts with
                            // a fresh one.
                            mPrepareStoryDelegate[mCurStoryConfig.TriggerTypeMode]();

                            // mCurStoryConfig is read again after the callback, which runs outside
                            // code. The null check keeps the key lookup from failing if that code
                            // reset this manager.
                            if (mCurStoryConfig != null)
                            {
                                mPrepareStoryDelegate.Remove(mCurStoryConfig.TriggerTypeMode);
                            }
                        }
                    }
                }
            }
        }

        // Removed after the callback, so the check above still counts the current story.
        mPrepareStoryList.Remove(mCurStoryConfig);
        // Cleared before DoStory, which refuses to start while IsDoingStory is true.
        IsDoingStory = false;

        if (mPrepareStoryList.Count > 0)
        {
            DoStory(mPrepareStoryList[0]);
        }
    }

    /// <summary>
    /// Matches the boss in e.Value() and takes every config whose ConditionValue is at or above the
    /// current ratio. Example: thresholds 0.5 and 0.3; a ratio of 0.4 fires only 0.5, and a later
    /// 0.2 fires 0.3. If the ratio falls straight to 0.2, both go in one batch.
    /// </summary>
    void BossBloodRateStory(EventPayload e)
    {
        // Set only when the batch has a SHOW_DIALOG step. Only then is the event's OnEnd held
        // until the batch ends; otherwise it is called at the end of this handler and the batch
        // gets a null callback.
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.BOSS_BLOOD_RATE) == true)
        {
            List<BattleStoryTriggerConfig> temp_list = new List<BattleStoryTriggerConfig>();
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.BOSS_BLOOD_RATE].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.BOSS_BLOOD_RATE][i];
                if (conf != null &&
                    e.Value() == conf.ConditionId &&
                    e.Ratio() <= conf.ConditionValue)
                {
                    temp_list.Add(conf);
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }

                    // RemoveAt shifts the next element into slot i, so i-- keeps it from being
                    // skipped.
                    mListCurLevelStory[QMBattleStoryTriggerTypeMode.BOSS_BLOOD_RATE].RemoveAt(i);
                    i--;
                }
            }

            if (temp_list.Count > 0)
            {
                if (has_sotry == true)
                {
                    AddStoryToList(temp_list, e.OnEnd);
                }
                else
                {
                    AddStoryToList(temp_list, null);
                }
            }
        }

        // The event's OnEnd runs either here or later from EndStory, never both.
        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    /// <summary>
    /// Takes every HERO_ENTER config. The payload is not checked.
    /// </summary>
    void HeroEnterStory(EventPayload e)
    {
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.HERO_ENTER) == true)
        {
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER][i];
                if (conf != null)
                {
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }
                }
            }

            if (has_sotry == true)
            {
                // The live list is passed in, but AddRange copies its entries into the queue
                // before the Clear below empties it.
                AddStoryToList(mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER], e.OnEnd);
            }
            else if (mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER].Count > 0)
            {
                AddStoryToList(mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER], null);
            }

            // Emptied so hero-enter steps play only on the first such event of the level.
            mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_ENTER].Clear();
        }

        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    /// <summary>
    /// Takes every HERO_BOSS_ENTER config whose ConditionId equals e.Value().
    /// </summary>
    void HeroBossEnterStory(EventPayload e)
    {
        // boss进场
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.HERO_BOSS_ENTER) == true)
        {
            List<BattleStoryTriggerConfig> temp_list = new List<BattleStoryTriggerConfig>();
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_BOSS_ENTER].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_BOSS_ENTER][i];
                if (conf != null && e.Value() == conf.ConditionId)
                {
                    temp_list.Add(conf);
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }

                    mListCurLevelStory[QMBattleStoryTriggerTypeMode.HERO_BOSS_ENTER].RemoveAt(i);
                    i--;
                }
            }

            if (temp_list.Count > 0)
            {
                if (has_sotry == true)
                {
                    AddStoryToList(temp_list, e.OnEnd);
                }
                else
                {
                    AddStoryToList(temp_list, null);
                }
            }
        }

        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    /// <summary>
    /// Takes every WAVE_END config whose ConditionId equals e.Value().
    /// </summary>
    void WaveEndStory(EventPayload e)
    {
        // 大波结束
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.WAVE_END) == true)
        {
            List<BattleStoryTriggerConfig> temp_list = new List<BattleStoryTriggerConfig>();
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.WAVE_END].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.WAVE_END][i];
                if (conf != null && e.Value() == conf.ConditionId)
                {
                    temp_list.Add(conf);
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }

                    mListCurLevelStory[QMBattleStoryTriggerTypeMode.WAVE_END].RemoveAt(i);
                    i--;
                }
            }

            if (temp_list.Count > 0)
            {
                if (has_sotry == true)
                {
                    AddStoryToList(temp_list, e.OnEnd);
                }
                else
                {
                    AddStoryToList(temp_list, null);
                }
            }
        }

        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    /// <summary>
    /// Same matching as WaveEndStory, but the batch is queued one second later through a coroutine.
    /// Without a dialog step, OnEnd is still called at once.
    /// </summary>
    void NormalEnemyEnterStory(EventPayload e)
    {
        // 普通怪物出场
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.NORMAL_ENEMY_ENTER) == true)
        {
            List<BattleStoryTriggerConfig> temp_list = new List<BattleStoryTriggerConfig>();
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.NORMAL_ENEMY_ENTER].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.NORMAL_ENEMY_ENTER][i];
                if (conf != null && e.Value() == conf.ConditionId)
                {
                    temp_list.Add(conf);
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }

                    mListCurLevelStory[QMBattleStoryTriggerTypeMode.NORMAL_ENEMY_ENTER].RemoveAt(i);
                    i--;
                }
            }

            if (temp_list.Count > 0)
            {
                if (has_sotry == true)
                {
                    // With a dialog step, OnEnd is held until the delayed batch has played.
                    StartCoroutine(AddStoryToList(1f, temp_list, e.OnEnd));
                }
                else
                {
                    StartCoroutine(AddStoryToList(1f, temp_list, null));
                }
            }
        }

        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    /// <summary>
    /// Both e.Value() and e.Ratio() must equal the config exactly. The batch is queued one second
    /// later, as in NormalEnemyEnterStory.
    /// </summary>
    void UseSkillStory(EventPayload e)
    {
        // 使用技能  没人武将可以配置多个技能剧情触发
        bool has_sotry = false;
        if (mListCurLevelStory.ContainsKey(QMBattleStoryTriggerTypeMode.USE_SKILL) == true)
        {
            List<BattleStoryTriggerConfig> temp_list = new List<BattleStoryTriggerConfig>();
            for (int i = 0; i < mListCurLevelStory[QMBattleStoryTriggerTypeMode.USE_SKILL].Count; i++)
            {
                BattleStoryTriggerConfig conf = mListCurLevelStory[QMBattleStoryTriggerTypeMode.USE_SKILL][i];
                if (conf != null &&
                    e.Value() == conf.ConditionId &&
                    e.Ratio() == conf.ConditionValue)
                {
                    temp_list.Add(conf);
                    if (conf.StoryType == QMStoryType.SHOW_DIALOG)
                    {
                        has_sotry = true;
                    }

                    mListCurLevelStory[QMBattleStoryTriggerTypeMode.USE_SKILL].RemoveAt(i);
                    i--;
                }
            }

            if (temp_list.Count > 0)
            {
                if (has_sotry == true)
                {
                    StartCoroutine(AddStoryToList(1f, temp_list, e.OnEnd));
                }
                else
                {
                    StartCoroutine(AddStoryToList(1f, temp_list, null));
                }
            }
        }

        if (has_sotry == false && e.OnEnd != null)
        {
            e.OnEnd();
        }
    }

    public void UnRegisterHandler(EventKind eType)
    {
        switch (eType)
        {
            case EventKind.BossBloodRate:
                MainEventHub.Instance().RemoveHandler(EventKind.BossBloodRate, BossBloodRateStory);
                break;
            case EventKind.HeroBossEnter:
                MainEventHub.Instance().RemoveHandler(EventKind.HeroBossEnter, HeroBossEnterStory);
                break;
            case EventKind.HeroEnter:
                MainEventHub.Instance().RemoveHandler(EventKind.HeroEnter, HeroEnterStory);
                break;
            case EventKind.WaveEnd:
                MainEventHub.Instance().RemoveHandler(EventKind.WaveEnd, WaveEndStory);
                break;
            case EventKind.NormalEnemyEnter:
                MainEventHub.Instance().RemoveHandler(EventKind.NormalEnemyEnter, NormalEnemyEnterStory);
                break;
            case EventKind.UseSkill:
                MainEventHub.Instance().RemoveHandler(EventKind.UseSkill, UseSkillStory);
                break;
        }
    }

    /// <summary>
    /// Removing before adding keeps repeated calls from registering a handler twice. Kinds without
    /// a case pass through unchanged.
    /// </summary>
    public void AgainRegisterHandler(EventKind eType)
    {
        switch (eType)
        {
            case EventKind.BossBloodRate:
                MainEventHub.Instance().RemoveHandler(EventKind.BossBloodRate, BossBloodRateStory);
                MainEventHub.Instance().AddHandler(EventKind.BossBloodRate, BossBloodRateStory);
                break;
            case EventKind.HeroBossEnter:
                MainEventHub.Instance().RemoveHandler(EventKind.HeroBossEnter, HeroBossEnterStory);
                MainEventHub.Instance().AddHandler(EventKind.HeroBossEnter, HeroBossEnterStory);
                break;
            case EventKind.HeroEnter:
                MainEventHub.Instance().RemoveHandler(EventKind.HeroEnter, HeroEnterStory);
                MainEventHub.Instance().AddHandler(EventKind.HeroEnter, HeroEnterStory);
                break;
            case EventKind.WaveEnd:
                MainEventHub.Instance().RemoveHandler(EventKind.WaveEnd, WaveEndStory);
                MainEventHub.Instance().AddHandler(EventKind.WaveEnd, WaveEndStory);
                break;
        }
    }

    /// <summary>
    /// Nulling the singleton lets Instance build a new manager. The handlers are then unsubscribed
    /// so the hub stops calling this destroyed one.
    /// </summary>
    void OnDestroy()
    {
        mInstance = null;

        UnRegisterHandler(EventKind.BossBloodRate);
        UnRegisterHandler(EventKind.HeroBossEnter);
        UnRegisterHandler(EventKind.HeroEnter);
        UnRegisterHandler(EventKind.WaveEnd);
        UnRegisterHandler(EventKind.NormalEnemyEnter);
        UnRegisterHandler(EventKind.UseSkill);
    }
}
