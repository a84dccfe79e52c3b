/*
 * Checks the game's intro, the tutorial steps and the Lua runtime by writing config tables into
 * temporary directories, loading them, and attaching the managers to game objects. It then drives
 * frames through EngineHost and reads the speak box and manager state. The Lua tests put scripts
 * into the resource pool with AddScript, take function refs and read results off the Lua stack.
 * Each test's directories are recorded in a static list and removed in Dispose, which xUnit calls
 * after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Activities;
using System.Text;
using Battle2;
using Display;
using Game.Requests;
using GameConfig;
using IntroBehaviours;
using Traps;
using UniLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// Battle: story and tutorial steps, the Lua runtime.
    [Collection("Engine")]
    public class IntroModeTests : IDisposable
    {
        /// <summary>
        /// Static and shared by every instance; NewDirectory is internal, so other test classes in
        /// the assembly can add to it too.
        /// </summary>
        static readonly List<string> dirs = new List<string>();

        internal static string NewDirectory()
        {
            dirs.Add(Directory.CreateTempSubdirectory("intro-tables-").FullName);
            // The entry just added is the last one, so this returns the new directory's full path.
            return dirs[dirs.Count - 1];
        }

        public void Dispose()
        {
            DeleteDirectories();
        }

        internal static void DeleteDirectories()
        {
            // Deletes recursively; a directory that is already gone makes Delete throw before
            // Clear runs, so the list keeps its entries.
            dirs.ForEach(dir => Directory.Delete(dir, true));
            dirs.Clear();
        }

        /// Rows for ConfigTableFile, which writes every fixed slot (5 params of 128 bytes, 8 next ids,
        /// the prompt) whatever the counts say, as the records' load reads a table.
        static QMGameIntroConfig IntroRow(int step, QMTutorialBehaviorGetType type, int[] next, params string[] param)
        {
            // iNextStepIdCount comes from next.Length, so a next array longer than
            // astNextStepIdList throws while filling it.
            QMGameIntroConfig row = new QMGameIntroConfig { iStepId = step, iType = (int)type, iNextStepIdCount = next.Length };
            // iTotalParam counts the strings given; unused slots are still written by the table
            // writer.
            row.iTotalParam = Params(row.astBehaviorParam, param);
            for (int i = 0; i < next.Length; i++)
            {
                row.astNextStepIdList[i].iNextId = next[i];
            }
            return row;
        }

        static int Params(QMBehaviorParam[] slots, string[] param)
        {
            for (int i = 0; i < param.Length; i++)
            {
                // Each string's ASCII bytes go to the start of its fixed slot; a non-ASCII
                // character becomes '?', and a string longer than the slot makes CopyTo throw.
                Encoding.ASCII.GetBytes(param[i]).CopyTo(slots[i].szParam, 0);
            }
            return param.Length;
        }

        static QMTutorialConfig TutorialRow(int lesson, int step, QMTutorialBehaviorGetType type, int next, params string[] param)
        {
            // A tutorial row has a single next step, unlike an intro row's list; lesson and step
            // id together pick the row.
            QMTutorialConfig row = new QMTutorialConfig { iTutorialId = lesson, iStepId = step, iType = (int)type, iNextStepId = next };
            row.iTotalParam = Params(row.astBehaviorParam, param);
            return row;
        }

        [Fact]
        public void GameIntro_RunsTheConfiguredStepsInOrderAndEndsAtIntroOver()
        {
            string dir = NewDirectory();
            // A chain 1 → 2 → 3: step 1 gets two params ("1", "0.5"), so its iTotalParam is 2 and
            // its iNextStepIdCount is 1.
            ConfigTableFile.Write(dir, "QMGameIntroConfig",
                IntroRow(1, QMTutorialBehaviorGetType.SCREEN_ACTION, new[] { 2 }, "1", "0.5"),
                IntroRow(2, QMTutorialBehaviorGetType.RIGHT_SPEAK, new[] { 3 }, "icon_7", "10", "11"),
                IntroRow(3, QMTutorialBehaviorGetType.INTRO_OVER, new int[0]));
            // Loaded after writing, so the config managers read these rows rather than an earlier
            // test's.
            ConfigTableFile.Load(dir);

            GameObject root = new GameObject("intro"), pass = new GameObject("pass");
            // Starts inactive, so the later check proves that step 1 turned it on.
            pass.SetActive(false);
            IntroSpeak speak = new GameObject("speak").AddComponent<IntroSpeak>();
            GameIntroManager intro = root.AddComponent<GameIntroManager>();
            // The manager's editor fields are set before any frame runs, because its steps use
            // them from the first frame on.
            intro.ScreenMask = root.transform;
            intro.PassBtn = pass;
            intro.Speak = speak.transform;
            try
            {
                // Step 1 lights the screen up, shows the pass button and waits its 0.5 s.
                EngineHost.Frames(2);
                Assert.True(pass.activeSelf);
                Assert.Null(speak.IconName);

                // Step 2 then speaks on the right until the player taps the box.
                EngineHost.Advance(0.6f);
                Assert.Equal("icon_7", speak.IconName);
                Assert.False(speak.IsLeft);
                Assert.False(intro.IsIntroOver);

                // Step 3 is the end marker.
                speak.SendMessage("OnClick");
                Assert.True(intro.IsIntroOver);
            }
            finally
            {
                // Object.Destroy is deferred until the end of the frame, so the extra frame lets
                // the objects go before the next test.
                UnityEngine.Object.Destroy(root);
                UnityEngine.Object.Destroy(pass);
                UnityEngine.Object.Destroy(speak.gameObject);
                EngineHost.Frames(1);
            }
        }

        [Fact]
        public void Tutorial_AStepEndsOnTheTapAndTheNextStepOfTheLessonStarts()
        {
            string dir = NewDirectory();
            // Lesson 1 is a single FIGHT_OVER step; lesson 2 runs 20 → 21 → 22, and no row 22 is
            // written.
            ConfigTableFile.Write(dir, "QMTutorialConfig",
                TutorialRow(1, 10, QMTutorialBehaviorGetType.FIGHT_OVER, 0),
                TutorialRow(2, 20, QMTutorialBehaviorGetType.Left_Dialog, 21, "icon_20", "1", "2"),
                TutorialRow(2, 21, QMTutorialBehaviorGetType.Right_Dialog, 22, "icon_21", "3", "4"));
            ConfigTableFile.Load(dir);
            GameContext.Instance().CurrentGameMode(ElementType.Footer);
            GameContext.Instance().LevelRewardsById(2);

            // Lesson 1 has fought, so lesson 2 waits for the fight's start event.
            GameObject scene = (GameObject)Resources.Load("FightScene");
            // The components are added to the loaded prefab by hand, since the test gives the
            // scene its classes.
            scene.AddComponent<FightScene>();
            scene.transform.FindChild("UI/LineMaker").gameObject.AddComponent<LineMaker>();
            TutorialManager tutorial = scene.transform.FindChild("UI/Tutorial").gameObject.AddComponent<TutorialManager>();
            try
            {
                EngineHost.Frames(1);
                IntroSpeak speak = tutorial.GetSpeak().GetComponent<IntroSpeak>();
                // Event A with a zero payload, dispatched by hand as the fight's start.
                MainEventHub.Instance().Dispatch(EventKind.A, new EventPayload(EventKind.A, 0, 0f, null));
                Assert.Equal("icon_20", speak.IconName);
                Assert.True(speak.IsLeft);

                speak.SendMessage("OnClick");
                // Two frames give step 21 time to replace step 20 in the speak box.
                EngineHost.Frames(2);
                Assert.Equal("icon_21", speak.IconName);
                Assert.False(speak.IsLeft);
            }
            finally
            {
                tutorial.PveStart(); // hands the fight's start event back to the story manager
                UnityEngine.Object.Destroy(scene);
                EngineHost.Frames(1);
            }
        }

        internal static BaseSoldierBehaviour Monster(int id, PARTY_TYPE party)
        {
            // Only the monster type is set; every other attribute keeps its default.
            QMMonsterAttributeConfig row = new QMMonsterAttributeConfig { iMonster_type = (int)QMMonsterType.QM_MONSTER_TYPE_MONSTER };
            BaseSoldierBehaviour soldier = ((GameObject)Resources.Load("monster" + id)).AddComponent<MonsterBehaviour>();
            // Ids 41 and 42 choose the prefabs monster41 and monster42 and the soldiers' ids.
            soldier.BindAttribute(new FightSoldier(id, party, new MonsterConfig(row)));
            return soldier;
        }

        /// Hands a script to the resource pool the way a loaded text bundle does.
        static void AddScript(string name, string code)
        {
            string file = Path.Combine(NewDirectory(), name);
            File.WriteAllText(file, code);
            ResourceManager.Instance().AddResource(ResourceType.TextAsset2, name, new WWW(new Uri(file).AbsoluteUri).assetBundle.mainAsset);
        }

        [Fact]
        public void LuaRuntime_RunsAScriptCallingTheSoldierFightAndAttackPositionFunctions_AndRaisesItsErrors()
        {
            LuaRuntime runtime = LuaRuntime.GetInstance();
            runtime.Initialize();
            ILuaState lua = runtime.GetLuaState();
            // A fresh empty directory, so no earlier test's tables stay loaded.
            ConfigTableFile.Load(NewDirectory());
            BattleTests.ChooseMode<FightController>(ElementType.Footer);
            BaseSoldierBehaviour self = Monster(41, PARTY_TYPE.SELF);
            BaseSoldierBehaviour enemy = Monster(42, PARTY_TYPE.ENEMY);
            // Only the enemy is registered, so the script's call with (2, 42) must find it for the
            // third result to be true.
            FightController.GetInstance().RegisterSoldier(enemy);
            string kernel = Strings.EncodedStringCache.atI() + "." + Strings.EncodedStringCache.atG();
            // The chunk returns the table ai, and AI_INIT returns four values.
            AddScript("ai_test", "local ai = {} function ai.AI_INIT(s, t) "
                + "return SoldierBehaviorLuaWrapper.GetParty(s), SoldierBehaviorLuaWrapper.GetParty(t), "
                + "SoldierBehaviorLuaWrapper.IsSameSoldier(" + kernel + "(2, 42), t), "
                + "AttackPositionLuaWrapper.AttackPositionLuaWrapper(s, t) end return ai");
            AddScript("error_test", "error('boom')");
            AddScript("syntax_test", "local = 1");
            try
            {
                Assert.True(runtime.LoadScriptFile("ai_test"));
                // Both refs are taken by name from the loaded script; PopTop follows once they are
                // taken.
                int init = runtime.CreateFunctionRef("AI_INIT");
                int missing = runtime.CreateFunctionRef("AI_MISSING");
                runtime.PopTop();
                Assert.False(runtime.TryPushFunctionRef(missing));
                Assert.True(runtime.TryPushFunctionRef(init));
                lua.PushLightUserData(self);
                lua.PushLightUserData(enemy);
                // Two arguments, four results, no message handler; the first result then sits at
                // -4 and the fourth at -1.
                Assert.Equal(ThreadStatus.LUA_OK, lua.PCall(2, 4, 0));
                Assert.Equal((int)PARTY_TYPE.SELF, lua.ToInteger(-4));
                Assert.Equal((int)PARTY_TYPE.ENEMY, lua.ToInteger(-3));
                Assert.True(lua.ToBoolean(-2));
                // Pops the four results, so the stack is as it was before the call.
                lua.Pop(4);

                // Run-time and syntax errors leave as exceptions with Lua's message; a missing script is refused.
                Assert.Contains("boom", Assert.Throws<Exception>(() => runtime.LoadScriptFile("error_test")).Message);
                Assert.Throws<Exception>(() => runtime.LoadScriptFile("syntax_test"));
                Assert.False(runtime.LoadScriptFile("not_loaded"));
            }
            finally
            {
                // The three script names added above, which would otherwise stay in the pool for
                // later tests.
                ResourceManager.Instance().UnloadResources(new List<string> { "ai_test", "error_test", "syntax_test" });
                FightController.GetInstance().Dispose2();
                UnityEngine.Object.Destroy(self.gameObject);
                UnityEngine.Object.Destroy(enemy.gameObject);
                EngineHost.Frames(1);
            }
        }

        [Fact]
        public void LuaRuntime_InitDelegate_RunsWhenTheSharedScriptLoadEnds_WithTheNativeFunctionsRegistered()
        {
            LuaRuntime runtime = LuaRuntime.GetInstance();
            // Stays null until the delegate runs, and Assert.True fails on null, so the test also
            // proves the delegate ran.
            bool? natives = null;
            runtime.SetInitDelegate(() =>
            {
                ILuaState lua = runtime.GetLuaState();
                // The chunk returns whether the UtilityLuaWrapper global is set when the delegate
                // runs.
                lua.L_LoadBytes(Encoding.ASCII.GetBytes("return UtilityLuaWrapper ~= nil"), "probe");
                lua.PCall(0, 1, 0);
                natives = lua.ToBoolean(-1);
                lua.Pop(1);
            });
            try
            {
                // The shared script is fetched, not taken from the pool (an earlier failed fetch is forgotten, as when a
                // scene load clears the resources), so its load ends after Initialize has returned.
                ResourceLoadBehaviour.Instance.ClearErrorAsset();
                runtime.Initialize();
                // Frames for the fetch of the shared script to finish, so that the delegate runs.
                EngineHost.Frames(5);
                Assert.True(natives);
            }
            finally
            {
                // Cleared, so later Initialize calls in other tests do not run this probe.
                runtime.SetInitDelegate(null);
            }
        }
    }
}
