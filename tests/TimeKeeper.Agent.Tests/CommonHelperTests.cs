/*
 * Checks CommonHelper and UserInfo in isolation. The cache file must be written as one encrypted
 * line and read back with its fields. An Encrypt3 token must decrypt with a plain AES decryptor. A
 * request to a port with no listener, and a lookup of an absent registry value, must each give an
 * empty string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class CommonHelperTests
    {
        public static void CacheFileRoundTripsThroughEncryption()
        {
            var info = new UserInfo();
            Check(info.WriteFile(JObject.Parse("{\"user_no\":\"7\",\"name\":\"김관리\",\"offlineScheduleList\":[]}")), "WriteFile succeeds");

            string stored = File.ReadAllText(StartTests.DataFolder + @"\timekeeper.dat");
            // Finding neither the name nor a newline in the file shows the JSON was stored
            // encrypted rather than as text.
            Check(!stored.Contains("김관리") && !stored.Contains("\n"), "the cache is one encrypted line");
            JObject read = info.ReadFile();
            Equal("김관리", (string)read["name"], "name read back");
            Equal("7", (string)read["user_no"], "user_no read back");
        }

        public static void Encrypt3TokenDecryptsWithTheSameKey()
        {
            const string key = "YOUR_32_CHARACTER_CIPHER_KEY_XXX";
            byte[] token = Convert.FromBase64String(CommonHelper.Encrypt3("1|7|2026-12-13T09:00:00", key));
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                // The token is split as a 16-byte IV followed by the ciphertext, and the 32-byte
                // UTF-8 key makes this AES-256, so Encrypt3 has to keep that layout.
                aes.IV = token.Take(16).ToArray();
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(token, 16, token.Length - 16);
                Equal("1|7|2026-12-13T09:00:00", Encoding.UTF8.GetString(plain), "decrypted enCt");
            }
        }

        public static void RequestWebPageAnswersEmptyWhenNothingListens()
        {
            // Loopback port 1 refuses the connection, so the expected empty string is the failure
            // result and no exception.
            var param = new Dictionary<string, object> { { "url", "http://127.0.0.1:1/Handler" }, { "postData", "cmd=CheckAgentVersion" } };
            Equal("", CommonHelper.RequestWebPage(param), "reply");
        }

        public static void GetRegistryAnswersEmptyForAMissingValue()
        {
            Equal("", CommonHelper.GetRegistry("no_such_value"), "missing value");
        }
    }
}
