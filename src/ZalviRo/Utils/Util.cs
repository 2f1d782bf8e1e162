/*
 * Three independent static helpers that share no state, each depending only on its input.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace ZalviRo.Utils
{
    public static class Util
    {
        /// <summary>
        /// Code128(B) 条码字体串：起始符 + 文本 + 校验符 + 终止符
        /// </summary>
        public static string getCode128(string text)
        {
            // Start code B weighs 104, and each char adds its 1-based position times (char − 32).
            // For "A": 104 + 33 = 137, 137 % 103 = 34, sent as char 66. Checks of 95 and up shift
            // by 100 instead.
            int sum = 104;
            for (int i = 0; i < text.Length; i++)
            {
                sum += (i + 1) * (text[i] - 32);
            }
            int check = sum % 103;
            return (char)204 + text + (char)(check < 95 ? check + 32 : check + 100) + (char)206;
        }

        /// <summary>
        /// 登录令牌：SHA256 十六进制串
        /// </summary>
        public static string Encrypt(string text)
        {
            // The 32-byte digest comes back as 64 uppercase hex characters.
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// id 列表 -> "1,2,3"
        /// </summary>
        public static string buildWhereIntIn(ArrayList ids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object id in ids)
            {
                if (sb.Length > 0) sb.Append(',');
                // A null item becomes 0 and a non-numeric one throws; an empty list gives an empty
                // string.
                sb.Append(Convert.ToInt32(id));
            }
            return sb.ToString();
        }
    }
}
