/*
 * Decrypt throws NotSupportedException for every input, null included, and never returns a value.
 */
using System;

namespace ZalviRo.Utils
{
    /// <summary>
    /// 连接串解密。此处不解密：抛出异常，Connection 捕获后使用原串。
    /// </summary>
    public static class DESEncrypt
    {
        public static string Decrypt(string cipherText)
        {
            throw new NotSupportedException("encrypted connection strings are not decoded");
        }
    }
}
