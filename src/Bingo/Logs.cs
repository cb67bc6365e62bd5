/*
 * Appends timestamped error lines to App_Data/error.log under the web application's root
 * directory.
 */
using System;
using System.IO;
using System.Web;

namespace Bingo.Infrastructure.Logs;

public static class Logger
{
    public static void WriteErrorLog(string message)
    {
        File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/error.log", DateTime.Now + " " + message + Environment.NewLine);
    }
}
