/*
 * Appends a line stamped with the local time to App_Data/error.log under the application base
 * directory, creating that folder first if it is missing.
 */
using System;
using System.IO;

namespace QuasaLia.WACommon.Log
{
    public class Logger
    {
        public static void WriteErrorLog(string message)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "error.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
