/*
 * Runs integrity checks on game config, equipment and heroes, and on a failed check it logs,
 * reports to analytics and forces the app to exit. It also holds a process-wide RSA key pair and
 * an XOR key. InitCrypto creates both and must run before the RSA or XOR helpers, while the SHA-1
 * helpers need no setup. CheckGenuine is the entry point. The config step always runs there, but
 * the equipment and hero checks run only after login and only when focus is true.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System;
using GameConfig;
using Activities;


namespace Battle2
{
    public class GenuineGuard
    {
        public static void InitCrypto()
        {
            // The default constructor creates a fresh key pair held only in this private field, so
            // RsaDecrypt can read only what RsaEncrypt produced in this process.
            s_rsa_csp = new System.Security.Cryptography.RSACryptoServiceProvider();
            System.Random random_seed = new System.Random();
            // Next() returns a value from 0 to int.MaxValue - 1, which becomes the XOR key shared
            // by all Xor helpers.
            r_obfuscate_code = random_seed.Next();
        }

        public static void CheckGenuine(bool focus)
        {
            CheckConfigGenuine(focus);
            if (GameContext.Instance().IsLoginSuccess())
            {
                CheckEquipGenuine(focus);
                CheckSoldierGenuine(focus);
            }
        }

        static void CheckConfigGenuine(bool focus)
        {
            // NeedHoldLoader is cleared exactly when the check below runs, and set when focus is
            // false and the check is skipped.
            QMConfigCenter.NeedHoldLoader = !focus;
            if (focus)
            {
                CheckQMConfigGenuine();
            }
        }

        static public void CheckQMConfigGenuine()
        {
            bool gameConfigIntegreGenuine = QMConfigCenter.Instance.CheckGenuine();
            // A false result leads to the report-and-exit path in ReportGenuineResult.
            ReportGenuineResult(gameConfigIntegreGenuine, GENUINE_TYPE.CONFIG);
        }

        static void CheckEquipGenuine(bool focus)
        {
            if (focus)     
            {
                GameContext.Instance().GetSoldierManager().GetEquipmentManager().CheckGenuine();  
            }
        }


        static void CheckSoldierGenuine(bool focus)
        {
            if (focus)      
            {
                Traps.PlayerData soldierManager = GameContext.Instance().GetSoldierManager();
                var soldierList = soldierManager.GetAllHeroes();
                for (int i = 0; i < soldierList.Count; i++)
                {
                    if (soldierList[i] != null)
                    {
                        // In these two scenes the fight power is only marked dirty; elsewhere each
                        // non-null hero is recomputed immediately.
                        if (Application.loadedLevelName == ConstString.HERO_GROWUP_SCENE || Application.loadedLevelName == ConstString.RECRUIT_SOLDIER)
                        {
                            soldierList[i].SetFightPowerDirty(true);
                        }
                        else
                        {
                            soldierList[i].UpdateFightPower();
                        }
                    }
                }
            }
        }

        public static byte[] RsaEncrypt(byte[] plainTextData)
        {
            // Passing false selects PKCS#1 v1.5 padding rather than OAEP, and calling before
            // InitCrypto throws because s_rsa_csp is still null.
            return s_rsa_csp.Encrypt(plainTextData, false);
        }
        
        public static byte[] RsaDecrypt(byte[] cipherTextData)
        {
            return s_rsa_csp.Decrypt(cipherTextData, false);
        }

        public static byte[] Sha1Hash(byte[] data)
        {
             System.Security.Cryptography.SHA1Managed sha = 
                 new System.Security.Cryptography.SHA1Managed();
             return sha.ComputeHash(data);
        }
        
        public static byte[] Sha1HashSegment(byte[] data, int start, int len)
        {
            System.Security.Cryptography.SHA1Managed sha = 
                new System.Security.Cryptography.SHA1Managed();
            // Hashes only data[start] through data[start + len - 1], and a range past the array
            // end throws.
            return sha.ComputeHash(data, start, len);
        }

        public static byte[] Sha1HashStream(Stream stream)
        {
            System.Security.Cryptography.SHA1Managed sha = 
                new System.Security.Cryptography.SHA1Managed();
            // Hashes from the stream's current position to its end.
            return sha.ComputeHash(stream);
        }

        public static bool VerifySha1(byte[] data, byte[] signature)
        {
            System.Security.Cryptography.SHA1Managed sha = 
                 new System.Security.Cryptography.SHA1Managed();
            byte[] d = sha.ComputeHash(data);
            // A length mismatch fails at once; otherwise every byte must match, and the loop
            // returns on the first difference.
            if (d.Length == signature.Length)
            {
                for (int i = 0; i < signature.Length; i++)
                {
                    if (d[i] != signature[i])
                        return false;
                }
                return true;
            }
            return false;
        }


        public static byte[] XorBytes(byte[] data)
        {
            if (data != null)
            {
                byte[] obfuscate = new byte[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    // The cast keeps only the low 8 bits, so each byte is XORed with the key's low
                    // byte; with key 0x1234, 0x05 becomes 0x31, and a second pass restores 0x05.
                    obfuscate[i] = (byte)(r_obfuscate_code ^ data[i]);
                }
                return obfuscate;
            }
            // Null input gives an empty array here, whereas XorBytesOrNull returns null.
            return new byte[0];
        }

        public static int XorInt(int n)
        {
            // XOR is its own inverse: with key 0x1234, XorInt(5) is 0x1231 and XorInt(0x1231) is
            // 5. Before InitCrypto the key is 0, so values pass through unchanged.
            return (r_obfuscate_code ^ n); 
        }

        public static byte[] XorBytesOrNull(byte[] data)
        {
            if (data != null)
            {
                byte[] obfuscate = new byte[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    obfuscate[i] = (byte)(r_obfuscate_code ^ data[i]);
                }
                return obfuscate;
            }
            return null;
        }

        public static int XorIntWithKey(int n)
        {
            return (r_obfuscate_code ^ n); 
        }

        private static int r_obfuscate_code;
        private static System.Security.Cryptography.RSACryptoServiceProvider s_rsa_csp = null;

        public static void ReportGenuineResult(bool isGenuine, GENUINE_TYPE type)
        {
            if (!isGenuine)
            {
                UnityMiddleWare.LogError(ConstString.DATA_ATTACK + type.ToString());
                uint role_key = GameContext.Instance().GetRoleId();
                uint role = GameContext.Instance().RoleID();
                // The event title joins both IDs with fixed labels, and the check type is sent as
                // the detail.
                AnalyticsManager.Instance().ReportErrorEvent(ConstString.BUG_TITLE + role_key + ConstString.BUG_ROLE + role, type.ToString());

                // The OK button forces an exit, and ForceExitCoroutine, which waits two seconds
                // and then exits, is also handed to the box.
                MessageBox.ShowMessage(ConstString.DATA_VERIFICATION_FAILED, new MessageBox.OKDelegate(UnityMiddleWare.ForceExit), ForceExitCoroutine());
            }
        }

        static IEnumerator ForceExitCoroutine()
        {
            yield return new WaitForSeconds(2);
            UnityMiddleWare.ForceExit();
        }
    }
}
