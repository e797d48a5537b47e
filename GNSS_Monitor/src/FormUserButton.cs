using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using GNSS_Monitor.Classes;

namespace GNSS_Monitor
{
    /// <summary>
    /// Edits the Name and Command of the eight user buttons (Setup > User Button). The values are
    /// read as Form1.setUserButton reads them (defaults, then the work folder's file through
    /// AutoLoad) and written back with UserButton.Save. ShowDialog returns OK only after a
    /// successful save.
    /// </summary>
    public partial class FormUserButton : Form
    {
        //------------------------------
        // 内部メンバ
        //------------------------------
        private TextBox[] textBoxName;
        private TextBox[] textBoxCommand;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormUserButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One row per button: number, name box and command box, below the column headers.
        /// Called from InitializeComponent, inside its layout suspension, so the rows are scaled
        /// with the rest of the form.
        /// </summary>
        private void CreateRows()
        {
            int count = UserButton.MAX_USER_BUTTON;
            textBoxName = new TextBox[count];
            textBoxCommand = new TextBox[count];
            for (int i = 0; i < count; i++)
            {
                int y = 30 + i * 26;
                var label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, y + 3);
                label.Name = string.Format("label_NO_{0:D2}", i);
                label.Text = (i + 1).ToString();

                textBoxName[i] = new TextBox();
                textBoxName[i].Location = new Point(36, y);
                textBoxName[i].Name = string.Format("textBox_NAME_{0:D2}", i);
                textBoxName[i].Size = new Size(130, 19);
                textBoxName[i].TabIndex = 10 + i * 2;

                textBoxCommand[i] = new TextBox();
                textBoxCommand[i].Location = new Point(174, y);
                textBoxCommand[i].Name = string.Format("textBox_COMMAND_{0:D2}", i);
                textBoxCommand[i].Size = new Size(274, 19);
                textBoxCommand[i].TabIndex = 11 + i * 2;

                Controls.Add(label);
                Controls.Add(textBoxName[i]);
                Controls.Add(textBoxCommand[i]);
            }
        }

        private void FormUserButton_Load(object sender, EventArgs e)
        {
            ResourceManager rm = Properties.Resources.ResourceManager;
            Icon = (Icon)rm.GetObject("GNSS_Monitor" + Form1.EXTENSION_NAME);

            UserButton ubtn = new UserButton();
            ubtn.AutoLoad();
            SetValues(ubtn);
        }

        private void SetValues(UserButton ubtn)
        {
            for (int i = 0; i < UserButton.MAX_USER_BUTTON; i++)
            {
                textBoxName[i].Text = ubtn[i].Name;
                textBoxCommand[i].Text = ubtn[i].Command;
            }
        }

        /// <summary>
        /// Puts the built-in defaults in the boxes; nothing is saved until OK.
        /// </summary>
        private void button_DEFAULT_Click(object sender, EventArgs e)
        {
            SetValues(new UserButton());
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // A button with an empty command is hidden by Form1 (UserButtonValue.Enable).
            UserButton ubtn = new UserButton();
            for (int i = 0; i < UserButton.MAX_USER_BUTTON; i++)
            {
                ubtn[i].Name = textBoxName[i].Text.Trim();
                ubtn[i].Command = textBoxCommand[i].Text.Trim();
            }
            try
            {
                string fn = Path.Combine(Folders.WorkFolder, Const.UserButtonSettingFile);
                string dir = Path.GetDirectoryName(fn);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                ubtn.Save(fn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not save the user buttons.\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A modal form closes when DialogResult is set.
            DialogResult = DialogResult.OK;
        }

        private void button_CANCEL_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
