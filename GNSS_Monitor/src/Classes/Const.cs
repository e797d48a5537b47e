/*
 * Holds compile-time constants: the user-button settings file name, a Google Earth folder name,
 * and, grouped by section, INI section names with their key names and default values.
 */
namespace GNSS_Monitor.Classes
{
    public class Const
    {
        public const string UserButtonSettingFile = "UserButton.xml";

        public class GoogleEarth
        {
            public const string Home = "GoogleEarth";
        }

        public class Ini
        {
            public class Main_Section
            {
                public const string Name = "Main";

                /// <summary>
                /// This section bundles key and default in one IniKeyBool object, while the other
                /// sections keep separate _Key and _Def constants.
                /// </summary>
                public static readonly IniKeyBool CheckVerAfterConnected = new IniKeyBool("CheckVerAfterConnected", false);
            }

            /// <summary>
            /// Each _Key constant pairs with the _Def constant next to it, which holds the default
            /// value for that key.
            /// </summary>
            public class AutoControl_Section
            {
                public const string Name = "AutoControl";
                public const string Logging_Key = "Logging";
                public const bool Logging_Def = false;
                /// <summary>
                /// The IfEN simulator's address, host:port.
                /// </summary>
                public const string IfEN_Key = "IfEN";
                public const string IfEN_Def = "192.168.2.11:10101";
            }

            /// <summary>
            /// Each pair names a log-tab setting and its default file name, and OutputFolder gives
            /// the default folder.
            /// </summary>
            public class AutoControlLog_Section
            {
                public const string Name = "AutoControlLog";
                public const string OutputFolder_Key = "OutputFolder";
                public const string OutputFolde_Def = @"C:\temp";
                public const string Log_Key = "LogTab";
                public const string Log_Def = "Log.log";
                public const string Error_Key = "ErrorTab";
                public const string Error_Def = "Error.log";
                public const string LuaState_Key = "LusStateTab";
                public const string LuaState_Def = "LuaState.log";
                public const string Cmd_Key = "CmdTab";
                public const string Cmd_Def = "Cmd.log";
                public const string TxCmd_Key = "TxCmdTab";
                public const string TxCmd_Def = "TxCmd.log";
                public const string Reply_Key = "ReplyTab";
                public const string Reply_Def = "Reply.log";
            }
        }


    }
}
