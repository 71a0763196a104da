/*
 * Appends a line prefixed with the local time to Log.txt in AppPaths.LogDirectory; the stamp has
 * hours, minutes and seconds but no date.
 */
using System;
using System.IO;

namespace PokerNoteUI
{
    public static class LogTools
    {
        private static readonly object _lockObj = new();

        /// <summary>
        /// 写入普通日志
        /// </summary>
        public static void Write(string text)
        {
            string logPath = Path.Combine(AppPaths.LogDirectory, "Log.txt");
            var content = $"[{DateTime.Now:HH:mm:ss}] {text}{Environment.NewLine}";
            File.AppendAllText(logPath, content);
        }
       
    }
}
