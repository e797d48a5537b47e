namespace GNSS_Monitor
{
    partial class FormUserButton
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
            this.label_NAME = new System.Windows.Forms.Label();
            this.label_COMMAND = new System.Windows.Forms.Label();
            this.button_DEFAULT = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_NAME
            // 
            this.label_NAME.AutoSize = true;
            this.label_NAME.Location = new System.Drawing.Point(34, 12);
            this.label_NAME.Name = "label_NAME";
            this.label_NAME.Size = new System.Drawing.Size(33, 12);
            this.label_NAME.TabIndex = 0;
            this.label_NAME.Text = "Name";
            // 
            // label_COMMAND
            // 
            this.label_COMMAND.AutoSize = true;
            this.label_COMMAND.Location = new System.Drawing.Point(172, 12);
            this.label_COMMAND.Name = "label_COMMAND";
            this.label_COMMAND.Size = new System.Drawing.Size(53, 12);
            this.label_COMMAND.TabIndex = 1;
            this.label_COMMAND.Text = "Command";
            // 
            // button_DEFAULT
            // 
            this.button_DEFAULT.Location = new System.Drawing.Point(12, 248);
            this.button_DEFAULT.Name = "button_DEFAULT";
            this.button_DEFAULT.Size = new System.Drawing.Size(75, 23);
            this.button_DEFAULT.TabIndex = 30;
            this.button_DEFAULT.Text = "Default";
            this.button_DEFAULT.UseVisualStyleBackColor = true;
            this.button_DEFAULT.Click += new System.EventHandler(this.button_DEFAULT_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(292, 248);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 31;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Location = new System.Drawing.Point(373, 248);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.button_CANCEL.TabIndex = 32;
            this.button_CANCEL.Text = "Cancel";
            this.button_CANCEL.UseVisualStyleBackColor = true;
            this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
            // 
            // rows of name and command boxes
            // 
            this.CreateRows();
            // 
            // FormUserButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_CANCEL;
            this.ClientSize = new System.Drawing.Size(460, 283);
            this.Controls.Add(this.label_NAME);
            this.Controls.Add(this.label_COMMAND);
            this.Controls.Add(this.button_DEFAULT);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CANCEL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserButton";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Button";
            this.Load += new System.EventHandler(this.FormUserButton_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_NAME;
        private System.Windows.Forms.Label label_COMMAND;
        private System.Windows.Forms.Button button_DEFAULT;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_CANCEL;
    }
}
