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

        /// The config managers as after the login's config load, empty (no table files), unless a test loaded some.
        public static void LoadNoneIfUnloaded()
        {
            if (QMConfigCenter.Instance.TextConfigManager == null)
            {
                QMConfigCenter.Instance.Init(() => { }, (i, n) => { }, name => "file:///no-tables/" + name);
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
        }
    }
}
