/*
 * Lets the user pick which NMEA sentences are enabled and sends the choice as one "@BSSL" command
 * whose number is a bit mask, through the sendCmd delegate given by the main form. checkBoxArray
 * gathers the thirteen sentence boxes, and each box's Tag is its bit index; both the ALL toggle
 * and Apply walk that array. When Form1.IsCUSTMER is set, Load hides and unchecks five boxes, so
 * their bits are cleared on Apply. Closing reports back to the main form through CloseChildForm.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace GNSS_Monitor
{
    /// <summary>
    /// NMEAに関する設定情報を表示するフォーム
    /// </summary>
    public partial class FormNmeaSetting : Form
    {
        /// <summary>
        /// フォーム名称
        /// </summary>
        public static readonly string NAME = "FormNmeaSetting";
        //------------------------------
        // 内部メンバ
        //------------------------------
        private Form1 mainForm;
        /// <summary>
        /// Called with each finished command string; this form only builds the text.
        /// </summary>
        private Action<string> sendCmd;
        /// <summary>
        /// Excludes the ALL box; bit positions come from each Tag, not from the order here.
        /// </summary>
        private CheckBox[] checkBoxArray;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form1">メインフォーム</param>
        /// <param name="sendCmd">IRNSSへの送信処理</param>
        public FormNmeaSetting(Form1 form1, Action<string> sendCmd)
        {
            InitializeComponent();

            mainForm = form1;
            this.sendCmd = sendCmd;
            // NMES有効/無効のチェッククボックスを格納
            checkBoxArray = new CheckBox[] { 
                                checkBox_GGA,
                                checkBox_GLL,
                                checkBox_GSA,
                                checkBox_VTG,
                                checkBox_RMC,
                                checkBox_GSV,
                                checkBox_GNS,
                                checkBox_PSGSA,
                                checkBox_PSSST,
                                checkBox_ZDA,
                                checkBox_PSRMD,
                                checkBox_PSINF,
                                checkBox_PSNWS};
        }

        /// <summary>
        /// フォームを開いた際に実行されるイベントハンドラ
        /// </summary>
        private void FormNmeaSetting_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            Icon = (System.Drawing.Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);

            if(Form1.IsCUSTMER)
            {
                // These five carry Tags 8 to 12, so with them unchecked and all others checked,
                // Apply sends 8191 & ~7936 = 255.
                CheckBox[] customizeCheckBoxArray = new CheckBox[] {
                    checkBox_PSGSA,
                    checkBox_PSSST,
                    checkBox_PSRMD,
                    checkBox_PSINF,
                    checkBox_PSNWS
                };
                foreach(CheckBox checkBox in customizeCheckBoxArray)
                {
                    checkBox.Visible = false;
                    // Unchecking matters as well as hiding, because Apply reads Checked, not
                    // Visible, when building the mask.
                    checkBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// フォーム終了時に実行されるイベントハンドラ
        /// </summary>
        private void FormNmeaSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainForm.CloseChildForm(this);
        }

        /// <summary>
        /// 「APLLY」ボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        private void button_APLLY_Click(object sender, EventArgs e)
        {
            try {
                // Starts as 8191, with bits 0 to 12 set. Each unchecked box clears the bit its Tag
                // names. For example, with only GSV (Tag 3) unchecked, 8191 & ~8 = 8183.
                int nmeaEnableMask = 8191;                                  // NMEAの有効無効(1の箇所が設定有効)
                foreach(CheckBox checkBox in checkBoxArray)
                {
                    if(!checkBox.Checked)
                    {
                        // Tags run from "0" to "12", keeping every shift within the 13 bits of
                        // 8191; a non-numeric Tag would throw and land in the catch below.
                        nmeaEnableMask &= ~(1 << int.Parse(checkBox.Tag.ToString()));  // NMEAの有効無効を取得
                    }
                }
                // Sent once per click, for example "@BSSL 8191" when every box is checked.
                sendCmd("@BSSL " + nmeaEnableMask);
            }
            catch(Exception error)
            {
                // Failures, including any thrown by sendCmd, are shown to the user instead of
                // propagating.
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
        /// ALLチェックボックスクリック時に実行されるイベントハンドラ
        /// </summary>
        private void checkBox_ALL_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox_ALL = sender as CheckBox;

            foreach(CheckBox checkBox in checkBoxArray)
            {
                // Copies the ALL state to every box in the array, hidden ones included, whether
                // ALL was just checked or unchecked.
                checkBox.Checked = checkBox_ALL.Checked;
            }
        }
    }
}
