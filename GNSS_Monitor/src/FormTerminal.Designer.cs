namespace GNSS_Monitor
{
    partial class FormTerminal
    {
        /// <summary>
        /// Required designer variable.
        /// (설계자가 필요로 하는 변수)
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// (사용되는 모든 리소스를 정리합니다.)
        /// </summary>
        /// <param name="disposing">if managed resources should be disposed; otherwise, false.
        /// (관리되는 리소스가 삭제되어야 하면 true이고 그렇지 않으면 false입니다.)</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 설계자 지원에 필요한 메서드입니다. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTerminal));
            this.checkBox_PC_TIME = new System.Windows.Forms.CheckBox();
            this.richTextBox_LOG = new System.Windows.Forms.RichTextBox();
            this.menuStrip_TERMINAL = new System.Windows.Forms.MenuStrip();
            this.button_CLEAR = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_PC_TIME
            // 
            this.checkBox_PC_TIME.AutoSize = true;
            this.checkBox_PC_TIME.Location = new System.Drawing.Point(12, 8);
            this.checkBox_PC_TIME.Name = "checkBox_PC_TIME";
            this.checkBox_PC_TIME.Size = new System.Drawing.Size(92, 16);
            this.checkBox_PC_TIME.TabIndex = 1;
            this.checkBox_PC_TIME.Text = "Add PC Time";
            this.checkBox_PC_TIME.UseVisualStyleBackColor = true;
            // 
            // richTextBox_LOG
            // 
            this.richTextBox_LOG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_LOG.HideSelection = false;
            this.richTextBox_LOG.Location = new System.Drawing.Point(0, 24);
            this.richTextBox_LOG.Name = "richTextBox_LOG";
            this.richTextBox_LOG.ReadOnly = true;
            this.richTextBox_LOG.Size = new System.Drawing.Size(680, 569);
            this.richTextBox_LOG.TabIndex = 2;
            this.richTextBox_LOG.Tag = "";
            this.richTextBox_LOG.Text = "";
            this.richTextBox_LOG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseUp);
            this.richTextBox_LOG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDown);
            // 
            // menuStrip_TERMINAL
            // 
            this.menuStrip_TERMINAL.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_TERMINAL.Name = "menuStrip_TERMINAL";
            this.menuStrip_TERMINAL.Size = new System.Drawing.Size(680, 24);
            this.menuStrip_TERMINAL.TabIndex = 3;
            this.menuStrip_TERMINAL.Text = "menuStrip1";
            // 
            // button_CLEAR
            // 
            this.button_CLEAR.AutoSize = true;
            this.button_CLEAR.Location = new System.Drawing.Point(119, 1);
            this.button_CLEAR.Name = "button_CLEAR";
            this.button_CLEAR.Size = new System.Drawing.Size(62, 23);
            this.button_CLEAR.TabIndex = 4;
            this.button_CLEAR.Text = "CLEAR";
            this.button_CLEAR.UseVisualStyleBackColor = true;
            this.button_CLEAR.Click += new System.EventHandler(this.button_CLEAR_Click);
            // 
            // FormTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 593);
            this.Controls.Add(this.button_CLEAR);
            this.Controls.Add(this.richTextBox_LOG);
            this.Controls.Add(this.checkBox_PC_TIME);
            this.Controls.Add(this.menuStrip_TERMINAL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip_TERMINAL;
            this.MaximizeBox = false;
            this.Name = "FormTerminal";
            this.Text = "Terminal";
            this.Load += new System.EventHandler(this.FormTerminal_Load);
            this.SizeChanged += new System.EventHandler(this.FormTerminal_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTerminal_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_PC_TIME;
        private System.Windows.Forms.RichTextBox richTextBox_LOG;
        private System.Windows.Forms.MenuStrip menuStrip_TERMINAL;
        private System.Windows.Forms.Button button_CLEAR;
    }
}
