/*
 * Each call writes one Trace line made of the type's full name, a level word, and then the message
 * or the exception's full ToString text.
 */
using System;
using System.Diagnostics;

namespace ZalviRo.Utils
{
    /// <summary>
    /// 日志：写到 System.Diagnostics.Trace
    /// </summary>
    public static class LogHelper
    {
        public static void WriteLog(Type t, Exception ex)
        {
            Trace.WriteLine(t.FullName + " ERROR " + ex);
        }

        public static void debug(Type t, string msg)
        {
            Trace.WriteLine(t.FullName + " DEBUG " + msg);
        }
    }
}
