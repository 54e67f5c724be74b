/*
 * Application-wide constants and shared static values: the authentication status enum, trend
 * characters, the web service address, and data folder paths computed once when the class is first
 * used.
 */
using System;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public static class Consts
    {
        public enum  AuthStatus
        {
            New = 0,
            NotVerified = 1, 
            Verified = 2
        }
        //chars
        public const Char trendUp = '⇧';
        public const Char trendDown = '⇩';
        public const Char trendBack = '*';
        public const Char arrowRight = '→';

        //Urls
        public const string WSURL = @"http://oddsservice.example/OddsWebservice.asmx";

        //data
        public static int userAuthStatus = 0; // default AuthStatus.New
        /// <summary>
        /// Must stay declared before recordsDir, because static fields initialize in textual order;
        /// otherwise recordsDir would be built from null and end up as just "\Records".
        /// </summary>
        public static string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\selvinia\\";
        public static string AppStartupPath = Application.StartupPath;
        public static string recordsDir = AppData + "\\Records";
    }
}
