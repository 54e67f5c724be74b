/*
 * Shared constants and process-wide static values: trend and arrow glyphs for display, the web
 * service address, an authorisation status with its enum, and folder paths built from the user's
 * application-data folder and the startup folder.
 */
using System;

namespace DroppingOddsMonitor
{
    public static class Consts
    {
        public const char trendUp = '⇧';
        public const char trendDown = '⇩';
        public const char trendBack = '*';
        public const char arrowRight = '→';
        public const string WSURL = "http://oddsservice.example/OddsWebservice.asmx";

        public static int userAuthStatus;

        public static string AppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\selvinia\\";
        public static string AppStartupPath = System.Windows.Forms.Application.StartupPath;
        public static string recordsDir = AppData + "\\Records";

        public enum AuthStatus
        {
            New = 0,
            NotVerified = 1,
            Verified = 2
        }
    }
}
