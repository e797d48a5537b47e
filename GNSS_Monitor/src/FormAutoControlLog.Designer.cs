namespace GNSS_Monitor
{
    partial class FormAutoControlLog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_FOLDER = new System.Windows.Forms.Label();
            this.textBox_FOLDER = new System.Windows.Forms.TextBox();
            this.button_FOLDER = new System.Windows.Forms.Button();
            this.label_LOG = new System.Windows.Forms.Label();
            this.textBox_LOG = new System.Windows.Forms.TextBox();
            this.label_ERROR = new System.Windows.Forms.Label();
            this.textBox_ERROR = new System.Windows.Forms.TextBox();
            this.label_LUA_STATE = new System.Windows.Forms.Label();
            this.textBox_LUA_STATE = new System.Windows.Forms.TextBox();
            this.label_CMD = new System.Windows.Forms.Label();
            this.textBox_CMD = new System.Windows.Forms.TextBox();
            this.label_TX_CMD = new System.Windows.Forms.Label();
            this.textBox_TX_CMD = new System.Windows.Forms.TextBox();
            this.label_REPLY = new System.Windows.Forms.Label();
            this.textBox_REPLY = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.folderBrowserDialog_FOLDER = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label_FOLDER
            // 
            this.label_FOLDER.AutoSize = true;
            this.label_FOLDER.Location = new System.Drawing.Point(12, 15);
            this.label_FOLDER.Name = "label_FOLDER";
            this.label_FOLDER.Size = new System.Drawing.Size(38, 12);
            this.label_FOLDER.TabIndex = 0;
            this.label_FOLDER.Text = "Folder";
            // 
            // textBox_FOLDER
            // 
            this.textBox_FOLDER.Location = new System.Drawing.Point(80, 12);
            this.textBox_FOLDER.Name = "textBox_FOLDER";
            this.textBox_FOLDER.Size = new System.Drawing.Size(300, 19);
            this.textBox_FOLDER.TabIndex = 1;
            // 
            // button_FOLDER
            // 
            this.button_FOLDER.Location = new System.Drawing.Point(386, 9);
            this.button_FOLDER.Name = "button_FOLDER";
            this.button_FOLDER.Size = new System.Drawing.Size(28, 25);
            this.button_FOLDER.TabIndex = 2;
            this.button_FOLDER.Text = "...";
            this.button_FOLDER.UseVisualStyleBackColor = true;
            this.button_FOLDER.Click += new System.EventHandler(this.button_FOLDER_Click);
            // 
            // label_LOG
            // 
            this.label_LOG.AutoSize = true;
            this.label_LOG.Location = new System.Drawing.Point(12, 49);
            this.label_LOG.Name = "label_LOG";
            this.label_LOG.Size = new System.Drawing.Size(20, 12);
            this.label_LOG.TabIndex = 3;
            this.label_LOG.Text = "Log";
            // 
            // textBox_LOG
            // 
            this.textBox_LOG.Location = new System.Drawing.Point(80, 46);
            this.textBox_LOG.Name = "textBox_LOG";
            this.textBox_LOG.Size = new System.Drawing.Size(200, 19);
            this.textBox_LOG.TabIndex = 4;
            // 
            // label_ERROR
            // 
            this.label_ERROR.AutoSize = true;
            this.label_ERROR.Location = new System.Drawing.Point(12, 75);
            this.label_ERROR.Name = "label_ERROR";
            this.label_ERROR.Size = new System.Drawing.Size(32, 12);
            this.label_ERROR.TabIndex = 5;
            this.label_ERROR.Text = "ERROR";
            // 
            // textBox_ERROR
            // 
            this.textBox_ERROR.Location = new System.Drawing.Point(80, 72);
            this.textBox_ERROR.Name = "textBox_ERROR";
            this.textBox_ERROR.Size = new System.Drawing.Size(200, 19);
            this.textBox_ERROR.TabIndex = 6;
            // 
            // label_LUA_STATE
            // 
            this.label_LUA_STATE.AutoSize = true;
            this.label_LUA_STATE.Location = new System.Drawing.Point(12, 101);
            this.label_LUA_STATE.Name = "label_LUA_STATE";
            this.label_LUA_STATE.Size = new System.Drawing.Size(50, 12);
            this.label_LUA_STATE.TabIndex = 7;
            this.label_LUA_STATE.Text = "LuaState";
            // 
            // textBox_LUA_STATE
            // 
            this.textBox_LUA_STATE.Location = new System.Drawing.Point(80, 98);
            this.textBox_LUA_STATE.Name = "textBox_LUA_STATE";
            this.textBox_LUA_STATE.Size = new System.Drawing.Size(200, 19);
            this.textBox_LUA_STATE.TabIndex = 8;
            // 
            // label_CMD
            // 
            this.label_CMD.AutoSize = true;
            this.label_CMD.Location = new System.Drawing.Point(12, 127);
            this.label_CMD.Name = "label_CMD";
            this.label_CMD.Size = new System.Drawing.Size(20, 12);
            this.label_CMD.TabIndex = 9;
            this.label_CMD.Text = "Cmd";
            // 
            // textBox_CMD
            // 
            this.textBox_CMD.Location = new System.Drawing.Point(80, 124);
            this.textBox_CMD.Name = "textBox_CMD";
            this.textBox_CMD.Size = new System.Drawing.Size(200, 19);
            this.textBox_CMD.TabIndex = 10;
            // 
            // label_TX_CMD
            // 
            this.label_TX_CMD.AutoSize = true;
            this.label_TX_CMD.Location = new System.Drawing.Point(12, 153);
            this.label_TX_CMD.Name = "label_TX_CMD";
            this.label_TX_CMD.Size = new System.Drawing.Size(32, 12);
            this.label_TX_CMD.TabIndex = 11;
            this.label_TX_CMD.Text = "TxCmd";
            // 
            // textBox_TX_CMD
            // 
            this.textBox_TX_CMD.Location = new System.Drawing.Point(80, 150);
            this.textBox_TX_CMD.Name = "textBox_TX_CMD";
            this.textBox_TX_CMD.Size = new System.Drawing.Size(200, 19);
            this.textBox_TX_CMD.TabIndex = 12;
            // 
            // label_REPLY
            // 
            this.label_REPLY.AutoSize = true;
            this.label_REPLY.Location = new System.Drawing.Point(12, 179);
            this.label_REPLY.Name = "label_REPLY";
            this.label_REPLY.Size = new System.Drawing.Size(32, 12);
            this.label_REPLY.TabIndex = 13;
            this.label_REPLY.Text = "Reply";
            // 
            // textBox_REPLY
            // 
            this.textBox_REPLY.Location = new System.Drawing.Point(80, 176);
            this.textBox_REPLY.Name = "textBox_REPLY";
            this.textBox_REPLY.Size = new System.Drawing.Size(200, 19);
            this.textBox_REPLY.TabIndex = 14;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(258, 210);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 15;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Location = new System.Drawing.Point(339, 210);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.button_CANCEL.TabIndex = 16;
            this.button_CANCEL.Text = "Cancel";
            this.button_CANCEL.UseVisualStyleBackColor = true;
            this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
            // 
            // folderBrowserDialog_FOLDER
            // 
            this.folderBrowserDialog_FOLDER.Description = "Folder of the AutoControl log files";
            // 
            // FormAutoControlLog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_CANCEL;
            this.ClientSize = new System.Drawing.Size(426, 245);
            this.Controls.Add(this.button_CANCEL);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_REPLY);
            this.Controls.Add(this.label_REPLY);
            this.Controls.Add(this.textBox_TX_CMD);
            this.Controls.Add(this.label_TX_CMD);
            this.Controls.Add(this.textBox_CMD);
            this.Controls.Add(this.label_CMD);
            this.Controls.Add(this.textBox_LUA_STATE);
            this.Controls.Add(this.label_LUA_STATE);
            this.Controls.Add(this.textBox_ERROR);
            this.Controls.Add(this.label_ERROR);
            this.Controls.Add(this.textBox_LOG);
            this.Controls.Add(this.label_LOG);
            this.Controls.Add(this.button_FOLDER);
            this.Controls.Add(this.textBox_FOLDER);
            this.Controls.Add(this.label_FOLDER);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoControlLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AutoControl Log File";
            this.Load += new System.EventHandler(this.FormAutoControlLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_FOLDER;
        private System.Windows.Forms.TextBox textBox_FOLDER;
        private System.Windows.Forms.Button button_FOLDER;
        private System.Windows.Forms.Label label_LOG;
        private System.Windows.Forms.TextBox textBox_LOG;
        private System.Windows.Forms.Label label_ERROR;
        private System.Windows.Forms.TextBox textBox_ERROR;
        private System.Windows.Forms.Label label_LUA_STATE;
        private System.Windows.Forms.TextBox textBox_LUA_STATE;
        private System.Windows.Forms.Label label_CMD;
        private System.Windows.Forms.TextBox textBox_CMD;
        private System.Windows.Forms.Label label_TX_CMD;
        private System.Windows.Forms.TextBox textBox_TX_CMD;
        private System.Windows.Forms.Label label_REPLY;
        private System.Windows.Forms.TextBox textBox_REPLY;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_CANCEL;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_FOLDER;
    }
}
