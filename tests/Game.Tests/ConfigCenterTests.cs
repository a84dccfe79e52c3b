/*
 * These tests load config tables through QMConfigCenter.Init from per-test temporary folders
 * written with ConfigTableFile, then check how the loaded managers answer. LoadAll wires the
 * centre's three callbacks to the fields below: the init-over count, each progress pair, and each
 * table name asked for. It captures console output as the loader's log and pumps engine frames
 * until init-over has run. The centre is a shared singleton and tests in the "Engine" collection
 * run one at a time, so a test that changes a loaded row puts it back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using GameConfig;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// QMConfigCenter.Init over table files written as the records' load reads them.
    [Collection("Engine")]
    public class ConfigCenterTests : IDisposable
    {
        /// <summary>
        /// Every folder NewTableDirectory creates; Dispose deletes each one recursively after the
        /// test.
        /// </summary>
        readonly List<string> made = new List<string>();
        /// <summary>
        /// Table names in the order the centre asked for their URLs, so that index comparisons show
        /// which manager loaded first.
        /// </summary>
        readonly List<string> asked = new List<string>();
        /// <summary>
        /// Each progress report as {finished, total}, kept in arrival order.
        /// </summary>
        readonly List<int[]> progress = new List<int[]>();
        /// <summary>
        /// Counts init-over callbacks; LoadAll waits until it is above zero, and the first test
        /// expects exactly one.
        /// </summary>
        int overCalls;

        string NewTableDirectory()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each test gets a folder no
            // other test uses.
            string dir = Path.Combine(Path.GetTempPath(), "config-tables-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            made.Add(dir);
            return dir;
        }

        public void Dispose()
        {
            made.ForEach(dir => Directory.Delete(dir, true));
        }

        static string RepositoryRoot([CallerFilePath] string testFile = null)
        {
            // CallerFilePath supplies this source file's compile-time path, so two levels up from
            // tests/Game.Tests is the repository root:
            // .../repo/tests/Game.Tests/ConfigCenterTests.cs becomes .../repo.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(testFile), "..", ".."));
        }

        static QMHeroStarsConfig HeroStars(int aptitude, int star, int hpIncrement)
        {
            QMHeroStarsConfig row = new QMHeroStarsConfig();
            row.iHero_aptitude = aptitude;
            row.iStar_level = star;
            row.iHp_increment = hpIncrement;
            // This writes into the first entry of the array the new row already holds; only that
            // entry is set and the rest keep their defaults.
            row.astConsumeItemList[0].iId = 5001;
            row.astConsumeItemList[0].iCount = 20;
            return row;
        }

        string LoadAll(string dir)
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            // The loader reports bad or missing files on the console, so output is redirected to
            // capture it; the finally block restores the real writer even when the wait assertion
            // fails.
            Console.SetOut(log);
            try
            {
                QMConfigCenter.Instance.Init(() => overCalls++, (index, total) => progress.Add(new[] { index, total }),
                    name => { asked.Add(name); return new Uri(Path.Combine(dir, name)).AbsoluteUri; });
                Assert.True(EngineHost.RunUntil(() => overCalls > 0, 3000));
                // Five extra frames let work still queued after init-over run before the log is
                // read.
                EngineHost.Frames(5);
            }
            finally
            {
                Console.SetOut(console);
            }
            return log.ToString();
        }

        [Fact]
        public void InitLoadsManagersAfterTheirPrerequisitesAndEndsDespiteMissingAndShortFiles()
        {
            string dir = NewTableDirectory();
            ConfigTableFile.Write(dir, "QMGeneralConfig", ConfigTableFile.GeneralConfig("127.0.0.1", 9100));
            // Ten bytes is shorter than the 136-byte head, which yields the "invalid file size:
            // 10" line. QMHeroStarsConfig is never written here, so its load fails and is logged.
            File.WriteAllBytes(Path.Combine(dir, "QMBagLimitConfig"), new byte[10]);

            string log = LoadAll(dir);

            Assert.Equal(1, overCalls);
            Assert.True(QMConfigCenter.Instance.InitOver);
            // Progress counts finished managers out of all of them, never going back.
            Assert.NotEmpty(progress);
            // The total comes from the first report; each later one must repeat it while the
            // finished count never decreases.
            int total = progress[0][1];
            Assert.True(total > 100);
            for (int i = 1; i < progress.Count; i++)
            {
                Assert.True(progress[i][0] >= progress[i - 1][0]);
                Assert.Equal(total, progress[i][1]);
            }
            // Equipment waits for jewelry, which waits for jewelry training; heroes wait for hero unlock.
            Assert.True(asked.IndexOf("QMJewelryQualityTrainConfig") < asked.IndexOf("QMJewelryConfig"));
            // IndexOf gives the first time each name was asked for, so the comparisons check the
            // order in which the managers started.
            Assert.True(asked.IndexOf("QMJewelryConfig") < asked.IndexOf("EquipmentConfig"));
            Assert.True(asked.IndexOf("QMHeroUnlockConfig") < asked.IndexOf("QMHeroAttributeConfig"));
            Assert.Contains("invalid file size: 10", log);
            Assert.Contains("Failed to load config file: " + new Uri(Path.Combine(dir, "QMHeroStarsConfig")).AbsoluteUri, log);
        }

        [Fact]
        public void ManagersAnswerLookupsFromTheLoadedRows()
        {
            string dir = NewTableDirectory();
            ConfigTableFile.Write(dir, "QMGeneralConfig", ConfigTableFile.GeneralConfig("127.0.0.1", 9100));
            // Two rows share aptitude 3 with stars 1 and 2, so the lookup (3, 2) must pick the
            // second row with 65. No row has aptitude 4, so (4, 1) returns null.
            ConfigTableFile.Write(dir, "QMHeroStarsConfig", HeroStars(3, 1, 40), HeroStars(3, 2, 65));
            LoadAll(dir);

            QMConfigCenter center = QMConfigCenter.Instance;
            Assert.Equal("127.0.0.1", center.GeneralConfigManager.AccoutServerIP);
            Assert.Equal(9100, center.GeneralConfigManager.AccoutServerPort);
            QMHeroStarsConfig star = center.HeroStarsConfigManager.GetHeroStarsConfig(3, 2);
            Assert.Equal(65, star.iHp_increment);
            Assert.Equal(5001, star.astConsumeItemList[0].iId);
            Assert.Null(center.HeroStarsConfigManager.GetHeroStarsConfig(4, 1));
        }

        [Fact]
        public void GenuineCheckReportsRowsChangedAfterLoading()
        {
            string dir = NewTableDirectory();
            ConfigTableFile.Write(dir, "QMHeroStarsConfig", HeroStars(3, 1, 40));
            LoadAll(dir);

            Assert.True(QMConfigCenter.Instance.CheckGenuine());
            QMHeroStarsConfig row = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(3, 1);
            // The lookup hands back the stored row itself, so this edit changes what CheckGenuine
            // signs.
            row.iHp_increment = 4000;
            try
            {
                Assert.False(QMConfigCenter.Instance.CheckGenuine());
            }
            finally
            {
                // Restored because the singleton keeps this row for any test that does not reload.
                row.iHp_increment = 40;
            }
        }

        [Fact]
        public void GenuineCheckMadeWhenAManagerReportsLoadingOverPassesForTheRowsJustLoaded()
        {
            string dir = NewTableDirectory();
            ConfigTableFile.Write(dir, "QMHeroStarsConfig", HeroStars(3, 1, 40));
            // The manager is initialised here without the centre, so the loader's URL delegate is
            // set directly.
            ConfigWWWLoader.ResourceURLDelegate = name => new Uri(Path.Combine(dir, name)).AbsoluteUri;
            // The centre hands each manager this delegate; run from the last manager to finish, it
            // calls the login's init-over, which checks the tables.
            bool? genuine = null;
            new QMHeroStarsConfigManager().Init(mgr => genuine = ((ConfGenuineInterface)mgr).CheckGenuine());

            Assert.True(EngineHost.RunUntil(() => genuine != null, 3000));
            Assert.True(genuine.Value);
        }

        [Fact]
        public void ShippedGeneralConfigPointsTheAccountServerAtThisMachine()
        {
            // Loads the checked-in tables rather than a temporary folder.
            LoadAll(Path.Combine(RepositoryRoot(), ConfigTableFile.ShippedDirectory));
            Assert.Equal("127.0.0.1", QMConfigCenter.Instance.GeneralConfigManager.AccoutServerIP);
        }

        [Fact]
        public void SkillConditionWithNoParameterTextLoadsWithItsParametersUnset()
        {
            string dir = NewTableDirectory();
            // The row's parameter text is left as all zero bytes, so each condition parameter
            // reads as -1.
            ConfigTableFile.Write(dir, "QMSkillConditionConfig", new QMSkillConditionConfig { iConditionId = 7, iConditionTotal = 1 });
            LoadAll(dir);

            SkillCondition condition = QMConfigCenter.Instance.SkillConditionConfigManager.GetSkillConditionConfigById(7).GetAllConditions()[0];
            Assert.Equal(-1, condition.Param1);
            Assert.Equal(-1, condition.Param4);
        }

        [Fact]
        public void GameIntroStartsAtTheLowestStepWhenEveryStepIsPast100()
        {
            string dir = NewTableDirectory();
            // The rows are written with 102 before 101, so picking the lowest step cannot rely on
            // file order.
            ConfigTableFile.Write(dir, "QMGameIntroConfig",
                new QMGameIntroConfig { iStepId = 102, iType = (int)QMTutorialBehaviorGetType.INTRO_OVER },
                new QMGameIntroConfig { iStepId = 101, iType = (int)QMTutorialBehaviorGetType.INTRO_OVER });
            LoadAll(dir);

            Assert.Equal(101, QMConfigCenter.Instance.GameIntroConfigManager.GetFirstIntroConfig()[0].StepId);
        }

        [Fact]
        public void AccountLoginPicksItsPidRowAfterTheLoginScreenAskedAFunctionSwitch()
        {
            string dir = NewTableDirectory();
            // The first row belongs to pid "other" and has every function switched off. The second
            // row, for "acc1", keeps 111111 from GeneralConfig.
            QMGeneralConfig other = ConfigTableFile.GeneralConfig("10.0.0.1", 9100);
            Encoding.ASCII.GetBytes("other").CopyTo(other.szPid_list, 0);
            other.iFuncOnOff = 0;
            QMGeneralConfig mine = ConfigTableFile.GeneralConfig("127.0.0.1", 9100);
            Encoding.ASCII.GetBytes("acc1").CopyTo(mine.szPid_list, 0);
            ConfigTableFile.Write(dir, "QMGeneralConfig", other, mine);
            LoadAll(dir);

            QMGeneralConfigManager general = QMConfigCenter.Instance.GeneralConfigManager;
            // The login screen reads the login-server switch before the account logs in.
            general.IsFunctionOpen(FUNC_TYPE.LOGIN_SERVER);
            // Choosing the "acc1" row replaces the first row's IP and switches, so USER_CENTER
            // reads as open.
            QMGeneralConfigManager.OnAccountLogin("acc1");
            Assert.Equal("127.0.0.1", general.AccoutServerIP);
            Assert.True(general.IsFunctionOpen(FUNC_TYPE.USER_CENTER));
        }

        [Fact]
        public void StoryMonsterPositionsReadAlikeOnADeviceWithACommaDecimalSeparator()
        {
            string dir = NewTableDirectory();
            QMBattleStoryTriggerConfig row = new QMBattleStoryTriggerConfig { iSmallLevelID = 3001, iStoryType = (int)QMStoryType.STORY_MONSTER_APPEAR };
            // The last two comma-separated fields, 1.5 and -3, are the monster's x and y.
            Encoding.ASCII.GetBytes("101,2,fx_smoke,1.5,-3").CopyTo(row.szStoryParam, 0);
            ConfigTableFile.Write(dir, "QMBattleStoryTriggerConfig", row);
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            // With "," as the decimal separator and "." as the group separator, a
            // culture-dependent parse of "1.5" would not yield 1.5. The assertions below therefore
            // only pass if the loader parses independently of the current culture.
            CultureInfo.CurrentCulture = comma;
            try
            {
                LoadAll(dir);
            }
            finally
            {
                // The finally block restores the process culture whether or not the load succeeds.
                CultureInfo.CurrentCulture = culture;
            }

            // This takes the first trigger of level 3001's list under mode 0 and casts it to the
            // monster-appear type written above.
            MonsterAppearTriggerConfig appear = (MonsterAppearTriggerConfig)QMConfigCenter.Instance.BattleStoryTriggerConfigMgr.GetBattleStoryTriggerConf(3001)[(QMBattleStoryTriggerTypeMode)0][0];
            Assert.Equal(1.5f, appear.Pos.x);
            Assert.Equal(-3f, appear.Pos.y);
        }
    }
}
