using System;
using System.IO;

namespace Aldevia.LabelPrint.Library
{
    /// <summary>
    /// Appends errors to a text log in the user's application data folder. It never throws and
    /// reads no resources, because the Resources class logs through it while it loads.
    /// </summary>
    public class Log
    {
        public static string LogFilename
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LabelPrint", "LabelPrint.log"); }
        }

        public static void RecordToLog(string Source, string Message, Exception ex)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFilename));
                File.AppendAllText(LogFilename, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}{4}", DateTime.Now, Source, Message, ex == null ? "" : "\r\n" + ex, Environment.NewLine));
            }
            catch { }
        }
    }
}
