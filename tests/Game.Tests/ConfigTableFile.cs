using System;
using System.IO;
using System.Text;
using GameConfig;
using tsf4g_tdr_csharp;

namespace Game.Tests
{
    /// Writes config table files the way ConfigWWWLoader reads them: a head of four ints (magic,
    /// version, unit size, count) in the file's own byte order, zeros up to byte 136, then the rows.
    /// Each row is written by the record's own pack with the endian swap off; a row whose load reads
    /// fixed-size strings (the general config) is written field by field in load's order instead.
    public static class ConfigTableFile
    {
        public const string ShippedDirectory = "data/config";

        public static void Write(string directory, string name, params tsf4g_csharp_interface[] rows)
        {
            byte[] body = new byte[1 << 16];
            TdrWriteBuf bodyBuf = new TdrWriteBuf(ref body, body.Length);
            bodyBuf.disableEndian();
            foreach (tsf4g_csharp_interface row in rows)
            {
                if (row is QMGeneralConfig)
                {
                    WriteGeneralConfig(bodyBuf, (QMGeneralConfig)row);
                }
                else if (TdrError.ErrorType.TDR_NO_ERROR != row.pack(ref bodyBuf, 0))
                {
                    throw new InvalidDataException("pack failed for " + row.GetType().Name);
                }
            }

            int used = bodyBuf.getUsedSize();
            byte[] file = new byte[136 + used];
            TdrWriteBuf headBuf = new TdrWriteBuf(ref file, file.Length);
            headBuf.disableEndian();
            headBuf.writeInt32(0x54445200);
            headBuf.writeInt32(1);
            headBuf.writeInt32(rows.Length == 0 ? 0 : used / rows.Length);
            headBuf.writeInt32(rows.Length);
            Array.Copy(body, 0, file, 136, used);
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(Path.Combine(directory, name), file);
        }

        static void WriteGeneralConfig(TdrWriteBuf buf, QMGeneralConfig row)
        {
            buf.writeInt32(row.iPlatform);
            buf.writeCString(row.szAccount_server_ip, row.szAccount_server_ip.Length);
            buf.writeInt32(row.iAccount_server_port);
            buf.writeInt32(row.iFuncOnOff);
            buf.writeInt32(row.iHit_count_factor);
            buf.writeCString(row.szPid_list, row.szPid_list.Length);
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
