using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Section = GNSS_Monitor.Classes.Const.Ini.AutoControlLog_Section;

namespace GNSS_Monitor
{
    /// <summary>
    /// Log files of the AutoControl window: one output folder and one file name per log tab
    /// (Log, ERROR, LuaState, Cmd, TxCmd, Reply), kept in the AutoControlLog section of the
    /// setting file. FormAutoControl reads the full paths when a scenario starts with logging on.
    /// </summary>
    public partial class FormAutoControlLog : Form
    {
        /// <summary>
        /// フォーム名称
        /// </summary>
        public static readonly string NAME = "FormAutoControlLog";

        //------------------------------
        // Log file paths read by FormAutoControl
        //------------------------------

        /// <summary>
        /// Full path of the "Log" tab's file.
        /// </summary>
        public static string Log_FileName
        {
            get { return getFilePath(Section.Log_Key, Section.Log_Def); }
        }

        /// <summary>
        /// Full path of the "ERROR" tab's file.
        /// </summary>
        public static string Error_FileName
        {
            get { return getFilePath(Section.Error_Key, Section.Error_Def); }
        }

        /// <summary>
        /// Full path of the "LuaState" tab's file.
        /// </summary>
        public static string LuaState_FileName
        {
            get { return getFilePath(Section.LuaState_Key, Section.LuaState_Def); }
        }

        /// <summary>
        /// Full path of the "Cmd" tab's file.
        /// </summary>
        public static string Cmd_FileName
        {
            get { return getFilePath(Section.Cmd_Key, Section.Cmd_Def); }
        }

        /// <summary>
        /// Full path of the "TxCmd" tab's file.
        /// </summary>
        public static string TxCmd_FileName
        {
            get { return getFilePath(Section.TxCmd_Key, Section.TxCmd_Def); }
        }

        /// <summary>
        /// Full path of the "Reply" tab's file.
        /// </summary>
        public static string Reply_FileName
        {
            get { return getFilePath(Section.Reply_Key, Section.Reply_Def); }
        }

        //------------------------------
        // 内部メンバ
        //------------------------------

        /// <summary>
        /// Setting keys, defaults and the text boxes that edit them, in tab order.
        /// </summary>
        private string[] fileKeys;
        private string[] fileDefs;
        private TextBox[] fileTextBoxes;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormAutoControlLog()
        {
            InitializeComponent();

            fileKeys = new string[] {
                Section.Log_Key,
                Section.Error_Key,
                Section.LuaState_Key,
                Section.Cmd_Key,
                Section.TxCmd_Key,
                Section.Reply_Key };
            fileDefs = new string[] {
                Section.Log_Def,
                Section.Error_Def,
                Section.LuaState_Def,
                Section.Cmd_Def,
                Section.TxCmd_Def,
                Section.Reply_Def };
            fileTextBoxes = new TextBox[] {
                textBox_LOG,
                textBox_ERROR,
                textBox_LUA_STATE,
                textBox_CMD,
                textBox_TX_CMD,
                textBox_REPLY };
        }

        /// <summary>
        /// Output folder joined with the file name stored under key. A rooted file name is used as
        /// it is.
        /// </summary>
        private static string getFilePath(string key, string def)
        {
            SettingFile setting = SettingFile.GetInstance();
            string folder = setting.GetValue(Section.Name, Section.OutputFolder_Key, Section.OutputFolde_Def);
            string fileName = setting.GetValue(Section.Name, key, def);
            return Path.Combine(folder, fileName);
        }

        //------------------------------
        // イベントハンドラ
        //------------------------------

        /// <summary>
        /// フォームを開いた際に実行されるイベントハンドラ
        /// </summary>
        private void FormAutoControlLog_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            // Replaces the designer icon with the resource named by Form1.EXTENSION_NAME.
            try
            {
                Icon = (Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);
            }
            catch (Exception)
            {
            }

            SettingFile setting = SettingFile.GetInstance();
            textBox_FOLDER.Text = setting.GetValue(Section.Name, Section.OutputFolder_Key, Section.OutputFolde_Def);
            for (int i = 0; i < fileKeys.Length; i++)
            {
                fileTextBoxes[i].Text = setting.GetValue(Section.Name, fileKeys[i], fileDefs[i]);
            }
        }

        /// <summary>
        /// 「...」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_FOLDER_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(textBox_FOLDER.Text))
            {
                folderBrowserDialog_FOLDER.SelectedPath = textBox_FOLDER.Text;
            }
            if (folderBrowserDialog_FOLDER.ShowDialog(this) == DialogResult.OK)
            {
                textBox_FOLDER.Text = folderBrowserDialog_FOLDER.SelectedPath;
            }
        }

        /// <summary>
        /// 「OK」ボタンクリック時に実行されるイベントハンドラ。
        /// Stores the folder and file names, and closes. Nothing is stored while one is empty or
        /// holds characters a path cannot have.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string folder = textBox_FOLDER.Text.Trim();
            if (folder == string.Empty || folder.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                MessageBox.Show(this, "Invalid folder: " + folder, Text);
                textBox_FOLDER.Focus();
                return;
            }
            for (int i = 0; i < fileTextBoxes.Length; i++)
            {
                string fileName = fileTextBoxes[i].Text.Trim();
                if (fileName == string.Empty || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    MessageBox.Show(this, "Invalid file name: " + fileName, Text);
                    fileTextBoxes[i].Focus();
                    return;
                }
            }

            // Form1 writes the setting file when it closes, if anything changed.
            SettingFile setting = SettingFile.GetInstance();
            setting.SetValue(Section.Name, Section.OutputFolder_Key, folder);
            for (int i = 0; i < fileKeys.Length; i++)
            {
                setting.SetValue(Section.Name, fileKeys[i], fileTextBoxes[i].Text.Trim());
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 「Cancel」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_CANCEL_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
