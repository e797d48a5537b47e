/*
 * Shows a read-only log of text lines in a child window of Form1. Callers set a color with
 * SetColor and push lines with WriteText, which can stamp the PC time and then hands them to
 * AppendText. While a mouse button is held on the log, lines are held in the control's Tag instead
 * of shown, and that buffer is written out ahead of the next line after release. Closing the
 * window reports back to the main form through CloseChildForm.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    public partial class FormTerminal : Form
    {
        #region DECLARE VARIABLES
        private Form1 mainForm = null;

        private bool updateTextBox = true;

        private Color color;
        #endregion

        #region FUNCTIONS
        public FormTerminal(Form1 mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;
        }

        private void FormTerminal_Load(object sender, EventArgs e)
        {
            ResourceManager resource = GNSS_Monitor.Properties.Resources.ResourceManager;
            Icon = (Icon)resource.GetObject(String.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME));
        }

        // Form Close Event Funcion
        private void FormTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes this window back to the main form as it closes.
            mainForm.CloseChildForm(this);
        }
        #endregion

        #region UPDATE FUNCTIONS
        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Holding updates while the mouse is down keeps text from moving under a selection in
            // progress.
            updateTextBox = false;
        }
        private void textBox1_MouseUp(object sender, MouseEventArgs e)
        {
            updateTextBox = true;
        }

        private void FormTerminal_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the log 24 pixels narrower and 48 pixels shorter than the client area.
            richTextBox_LOG.Size = new Size(ClientSize.Width - 24, ClientSize.Height - 48);
        }

        // TextBox Update Function
        public static void AppendText(Control control, string line, bool isUpdate)
        {
            // Once the text exceeds this many characters, the whole box is cleared before
            // appending, so old output is dropped at once rather than trimmed.
            int CHARACTERLIMIT = 104448;

            // Stopped TextBox Update
            if (isUpdate == false)
            {
                // Tag serves as the backbuffer, and anything that is not a string is replaced by
                // an empty one before text is added.
                if ((control.Tag == null) || !(control.Tag is string))
                    control.Tag = "";

                control.Tag += line;
                return;
            }

            // Copy Text from BackBuffer if text is exist
            if ((control.Tag != null) || (control.Tag is string))
            {
                // Buffered text goes first so lines keep their order: Tag "A\n" plus line "B\n"
                // appends "A\nB\n", and then Tag is reset.
                line = (control.Tag as string) + line;
                control.Tag = null;
            }

            // Update TextBox
            if (control is TextBox)
            {
                TextBox _tb = control as TextBox;

                if (_tb.Text.Length > CHARACTERLIMIT)
                    _tb.Clear();

                _tb.AppendText(line);
            }
            else if (control is RichTextBox)
            {
                RichTextBox _rtb = control as RichTextBox;

                if (_rtb.Text.Length > CHARACTERLIMIT)
                    _rtb.Clear();

                _rtb.AppendText(line);
            }
        }

        public void SetColor(Color TextColor)
        {
            color = TextColor;
        }

        public void WriteText(string line)
        {
            if (checkBox_PC_TIME.Checked == true)
                line = DateTime.Now.ToString("[yyyy/MM/dd/HH:mm:ss.fff]: ") + line;

            richTextBox_LOG.ForeColor = color;
            AppendText(richTextBox_LOG, line, updateTextBox);
        }
        #endregion

        private void button_CLEAR_Click(object sender, EventArgs e)
        {
            richTextBox_LOG.Clear();
        }
    }
}
