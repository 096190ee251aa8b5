/*
 * Loads Settings.xml from the application's startup folder and pulls each setting out of it by
 * plain text search between tag markers, not by XML parsing. The file is read when Setup or
 * Globals is first touched. Globals then reads every value from that one cached text, and
 * ServerIP4 is built from ServerIP.
 */
namespace DJ_Required_Setup
{
    public class MasterSettings
    {
        // Returns content between passed strings by user
        public static string getBetween(string strSource, string strStart, string strEnd)
        {
            // Returns an empty string when either marker is absent.
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start, End;
                // Only the first occurrence of strStart counts. For "<A>x</A>" with "<A>", Start =
                // 0 + 3 = 3.
                Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                // The search for strEnd begins at Start, so an end marker earlier in the text is
                // skipped. In the example, End = 4, so the result is "x".
                End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }
            else
            {
                return "";
            }
        }

        public static class Setup
        {
            /// <summary>
            /// The whole file is read once, during static initialization of Setup.
            /// </summary>
            public static string SettingsFile = System.IO.File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\Settings.xml");
            public static string FileName = System.Windows.Forms.Application.StartupPath + "\\Settings.xml";

        }

        public static class Globals
        {
            public static string UserName = getBetween(Setup.SettingsFile, "<UserName>", "</UserName>");
            public static string DataBase = getBetween(Setup.SettingsFile, "<DataBase>", "</DataBase>");
            public static string Password = getBetween(Setup.SettingsFile, "<Password>", "</Password>");
            public static string ServerIP = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<ServerIP>", "</ServerIP>");


            public static string ServerIP4 = ServerIP.Replace(":", ";port=");
            public static string Theme = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<Theme>", "</Theme>");
            /// <summary>
            /// The "&lt;Them" marker matches the start of "&lt;Theme&gt;", so
            /// "&lt;Theme&gt;Dark&lt;/Theme&gt;" yields "e&gt;Dark".
            /// </summary>
            public static string Themes = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<Them", "</Theme>");
            public static string DJ_Name = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<DJ_Name>", "</DJ_Name>");
            public static string ProductKey = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<ProductKey>", "</ProductKey>");
            public static string PrePlayed = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<PrePlayed>", "</PrePlayed>");
            public static string OnTop = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<OnTop>", "</OnTop>");
            public static string WebSite = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<WebSite>", "</WebSite>");
            public static string OldResponse = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<OldResponse>", "</OldResponse>");
            public static string Company = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<Company>", "</Company>");
            /// <summary>
            /// Reads the file again on its own rather than using Setup.SettingsFile.
            /// </summary>
            public static string Searcher = System.IO.File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\Settings.xml");
            public static string Font = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<Font>", "</Font>");
            /// <summary>
            /// Matches the first "&lt;F" in the file. If that is "&lt;Font&gt;Arial&lt;/Font&gt;",
            /// the result is "ont&gt;Arial".
            /// </summary>
            public static string FontSetup = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<F", "</Font>");
            public static string MainPlayer = MasterSettings.getBetween(MasterSettings.Setup.SettingsFile, "<Player>", "</Player>");
        }

    }
}
