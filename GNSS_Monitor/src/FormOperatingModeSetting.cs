/*
 * Sends one "@GSOP" command built from the chosen operating mode, the NMEA output interval and the
 * sleep period, through the sendCmd delegate given by the main form. The sleep period box is
 * enabled only while the first mode is selected. Closing reports back to the main form through
 * CloseChildForm.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace GNSS_Monitor
{
    /// <summary>
    /// 動作モードの設定情報を表示するフォーム
    /// </summary>
    public partial class FormOperatingModeSetting : Form
    {
        /// <summary>
        /// フォーム名称
        /// </summary>
        public static readonly string NAME = "FormOperatingModeSetting";
        //------------------------------
        // 内部メンバ
        //------------------------------
        private Form1 mainForm;
        private Action<string> sendCmd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form1">メインフォーム</param>
        /// <param name="sendCmd">IRNSSへの送信処理</param>
        public FormOperatingModeSetting(Form1 form1, Action<string> sendCmd)
        {
            InitializeComponent();

            mainForm = form1;
            this.sendCmd = sendCmd;
            // Selecting index 0 raises SelectedIndexChanged, which enables the sleep box that the
            // designer leaves disabled.
            comboBox_MODE.SelectedIndex = 0;
        }

        /// <summary>
        /// フォーム終了時に実行されるイベントハンドラ
        /// </summary>
        private void FormOperatingModeSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// 「APLLY」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_APLLY_Click(object sender, EventArgs e)
        {
            try {
                // The mode number is the list index plus one, so NORMAL with 1000 and 100 gives
                // "@GSOP 1 1000 100". The sleep value is sent even while its box is disabled.
                sendCmd(string.Format("@GSOP {0} {1} {2}", comboBox_MODE.SelectedIndex + 1, numericUpDown_FIX_INTERVAL.Value, numericUpDown_SLEEP_TIME.Value));
                
            }
            catch(Exception error)
            {
                MessageBox.Show(error.StackTrace + error.Message);
            }
        }

        /// <summary>
        /// 「Close」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_CLOSE_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// MODEエリアの値変更時に実行されるイベントハンドラ
        /// </summary>
        private void comboBox_MODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // Only index 0, listed first as NORMAL, allows editing the sleep period; other modes
            // disable the box but keep its value.
            numericUpDown_SLEEP_TIME.Enabled = comboBox.SelectedIndex == 0;
        }

        /// <summary>
        /// フォームを開いた際に実行されるイベントハンドラ
        /// </summary>
        private void FormOperatingModeSetting_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            // Replaces the designer icon with the resource named from Form1.EXTENSION_NAME, as the
            // NMEA setting form also does.
            Icon = (System.Drawing.Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);
        }
    }
}
