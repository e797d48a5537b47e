namespace GNSS_Monitor
{
    partial class FormLuaReference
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLuaReference));
            this.textBox_FUNCTION_REFERENCE = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // textBox_FUNCTION_REFERENCE
            this.textBox_FUNCTION_REFERENCE.BackColor = System.Drawing.Color.White;
            this.textBox_FUNCTION_REFERENCE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_FUNCTION_REFERENCE.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_FUNCTION_REFERENCE.Location = new System.Drawing.Point(0, 0);
            this.textBox_FUNCTION_REFERENCE.Multiline = true;
            this.textBox_FUNCTION_REFERENCE.Name = "textBox_FUNCTION_REFERENCE";
            this.textBox_FUNCTION_REFERENCE.ReadOnly = true;
            this.textBox_FUNCTION_REFERENCE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_FUNCTION_REFERENCE.Size = new System.Drawing.Size(596, 712);
            this.textBox_FUNCTION_REFERENCE.TabIndex = 0;
            this.textBox_FUNCTION_REFERENCE.TabStop = false;
            // FormLuaReference
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(596, 712);
            this.Controls.Add(this.textBox_FUNCTION_REFERENCE);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormLuaReference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LUAから呼べる関数リファレンス";
            this.Load += new System.EventHandler(this.FormLuaReference_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_FUNCTION_REFERENCE;
    }
}
