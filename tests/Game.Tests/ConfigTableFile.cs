using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GameConfig;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// Writes config table files the way ConfigWWWLoader reads them: a head of four ints (magic,
    /// version, unit size, count) in the file's own byte order, zeros up to byte 136, then the rows
    /// as the records' load reads them: each field in declaration order, strings as their fixed-size
    /// blocks, arrays in full (their pack writes counted entries, length-prefixed). A byte[] row
    /// (laid out by hand: a record whose load order is not its declaration order) is written as it is.
    public static class ConfigTableFile
    {
        public const string ShippedDirectory = "data/config";

        public static void Write(string directory, string name, params object[] rows)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(body);
            foreach (object row in rows)
            {
                if (row is byte[] raw) writer.Write(raw); else WriteRow(writer, row);
            }
            byte[] file = new byte[136 + body.Length];
            new[] { 0x54445200, 1, rows.Length == 0 ? 0 : (int)body.Length / rows.Length, rows.Length }.SelectMany(BitConverter.GetBytes).ToArray().CopyTo(file, 0);
            body.ToArray().CopyTo(file, 136);
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(Path.Combine(directory, name), file);
        }

        static void WriteRow(BinaryWriter writer, object v)
        {
            if (v is int i) writer.Write(i);
            else if (v is uint u) writer.Write(u);
            else if (v is float x) writer.Write(x);
            else if (v is byte[] b) writer.Write(b);
            else if (v is Array a) foreach (object e in a) WriteRow(writer, e);
            else if (v == null || v.GetType().IsPrimitive) throw new InvalidDataException(v?.GetType().Name);
            else foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) WriteRow(writer, f.GetValue(v));
        }

        /// The shipped tables plus those `write` adds, in a fresh folder, loaded by QMConfigCenter; the folder is
        /// deleted once loaded.
        public static void Load(Action<string> write)
        {
            MakeGameStateIfNone();
            string dir = Directory.CreateTempSubdirectory("config-tables-").FullName;
            try
            {
                WriteShipped(dir);
                write(dir);
                Load(dir);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// The game state as the program makes it at the login scene's start (GameContext.ResetGameState), when there is none
        /// yet: over the shipped tables when the loaded ones lack the energy windows it reads. Made before a test's own tables
        /// load, so that they need not carry the rows it reads.
        public static void MakeGameStateIfNone()
        {
            if (Battle2.GameContext.GetInstance().GetPlayerData() == null)
            {
                if (QMConfigCenter.Instance.GetEnergyConfigMgr?.GetGetEnergyConfig(QMDailyGetEnergyType.LUNCH_GETENERGY) == null)
                {
                    string dir = Directory.CreateTempSubdirectory("config-tables-").FullName;
                    try
                    {
                        WriteShipped(dir);
                        Load(dir);
                    }
                    finally
                    {
                        Directory.Delete(dir, true);
                    }
                }
                Battle2.GameContext.GetInstance().ResetGameState();
            }
        }

        /// The config managers as after the login's config load, empty (no table files), unless a test loaded some.
        public static void LoadNoneIfUnloaded()
        {
            if (QMConfigCenter.Instance.TextConfigManager == null)
            {
                bool over = false;
                QMConfigCenter.Instance.Init(() => over = true, (i, n) => { }, name => "file:///no-tables/" + name);
                Assert.True(EngineHost.RunUntil(() => over, 3000));
            }
        }

        /// QMConfigCenter loads the tables in dir.
        public static void Load(string dir)
        {
            bool over = false;
            QMConfigCenter.Instance.Init(() => over = true, (i, n) => { }, name => new Uri(Path.Combine(dir, name)).AbsoluteUri);
            Assert.True(EngineHost.RunUntil(() => over, 3000));
        }

        public static QMGeneralConfig GeneralConfig(string accountServerIp, int accountServerPort)
        {
            QMGeneralConfig row = new QMGeneralConfig();
            row.iPlatform = QMGeneralConfigManager.PlatformID;
            Encoding.ASCII.GetBytes(accountServerIp).CopyTo(row.szAccount_server_ip, 0);
            row.iAccount_server_port = accountServerPort;
            row.iFuncOnOff = 111111;
            return row;
        }

        /// The tables shipped for the program's start: the general config, pointing the account
        /// server at this machine, and the fight power row the genuine check signs. Every other
        /// table is absent, which the loader logs and skips.
        public static void WriteShipped(string directory)
        {
            Write(directory, "QMGeneralConfig", GeneralConfig("127.0.0.1", 9100));
            Write(directory, "QMFightPowerConfig", new QMFightPowerConfig());
            WriteGameState(directory);
        }

        /// The rows the program's game-state reset reads at the login scene's start (GameContext.ResetGameState, its red
        /// point timers): the lunch, dinner and night energy windows, and the daily reset times (the cards, the sign-in,
        /// the master fight, the opening reward, the alchemy, the friends), each on a schedule row of its own at 05:00.
        public static void WriteGameState(string directory)
        {
            Write(directory, "QMGetEnergyConfig", new QMGetEnergyConfig { iName = (int)QMDailyGetEnergyType.LUNCH_GETENERGY, iStartTime = 12 * 3600, iEndTime = 14 * 3600 },
                new QMGetEnergyConfig { iName = (int)QMDailyGetEnergyType.DINNER_GETENERGY, iStartTime = 18 * 3600, iEndTime = 20 * 3600 },
                new QMGetEnergyConfig { iName = (int)QMDailyGetEnergyType.NIGHT_GETENERGY, iStartTime = 21 * 3600, iEndTime = 23 * 3600 });
            int[] resets = new[] { QMTrigFuncType.FUNC_MONTH_CARD_RESET_TIME, QMTrigFuncType.FUNC_WEEK_CARD_RESET_TIME, QMTrigFuncType.FUNC_ETERNAL_CARD_RESET_TIME,
                QMTrigFuncType.FUNC_OPEN_SERVICE_REWARD_RESET_TIME, QMTrigFuncType.FUNC_SIGN_IN_RESET_TIME, QMTrigFuncType.FUNC_MASTER_FIGHT_RESET_TIME,
                QMTrigFuncType.FUNC_ALCHEMY_RESET_TIME, QMTrigFuncType.QMTrigFuncType_CommonScene_FriendRefresh }.Select(t => (int)t).Distinct().ToArray();
            Write(directory, "QMModuleResetTimeConfig", resets.Select((type, i) => (object)new QMModuleResetTimeConfig { iIFunctionID = 31 + i, iIFuncType = type }).ToArray());
            // the schedule row, read out of its declaration order, laid out by hand: its id, one trigger time
            Write(directory, "QMScheduleConfig", resets.Select((type, i) =>
            {
                byte[] row = new byte[4 + 128 + 12 + 4 * 128];
                BitConverter.GetBytes(31 + i).CopyTo(row, 0);
                BitConverter.GetBytes(1).CopyTo(row, 140);
                Encoding.ASCII.GetBytes("05:00:00").CopyTo(row, 144);
                return (object)row;
            }).ToArray());
        }
    }
}
