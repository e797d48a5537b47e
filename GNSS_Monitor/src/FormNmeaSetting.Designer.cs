namespace GNSS_Monitor
{
    partial class FormNmeaSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNmeaSetting));
            this.checkBox_ALL = new System.Windows.Forms.CheckBox();
            this.checkBox_GGA = new System.Windows.Forms.CheckBox();
            this.checkBox_GLL = new System.Windows.Forms.CheckBox();
            this.checkBox_GSA = new System.Windows.Forms.CheckBox();
            this.button_CLOSE = new System.Windows.Forms.Button();
            this.button_APLLY = new System.Windows.Forms.Button();
            this.checkBox_VTG = new System.Windows.Forms.CheckBox();
            this.checkBox_RMC = new System.Windows.Forms.CheckBox();
            this.checkBox_GSV = new System.Windows.Forms.CheckBox();
            this.checkBox_PSGSA = new System.Windows.Forms.CheckBox();
            this.checkBox_PSSST = new System.Windows.Forms.CheckBox();
            this.checkBox_ZDA = new System.Windows.Forms.CheckBox();
            this.checkBox_PSRMD = new System.Windows.Forms.CheckBox();
            this.checkBox_PSINF = new System.Windows.Forms.CheckBox();
            this.checkBox_PSNWS = new System.Windows.Forms.CheckBox();
            this.checkBox_GNS = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // checkBox_ALL
            this.checkBox_ALL.AutoSize = true;
            this.checkBox_ALL.Checked = true;
            this.checkBox_ALL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ALL.Location = new System.Drawing.Point(12, 12);
            this.checkBox_ALL.Name = "checkBox_ALL";
            this.checkBox_ALL.Size = new System.Drawing.Size(44, 16);
            this.checkBox_ALL.TabIndex = 0;
            this.checkBox_ALL.Text = "ALL";
            this.checkBox_ALL.UseVisualStyleBackColor = true;
            this.checkBox_ALL.CheckedChanged += new System.EventHandler(this.checkBox_ALL_CheckedChanged);
            // checkBox_GGA
            this.checkBox_GGA.AutoSize = true;
            this.checkBox_GGA.Checked = true;
            this.checkBox_GGA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GGA.Location = new System.Drawing.Point(68, 12);
            this.checkBox_GGA.Name = "checkBox_GGA";
            this.checkBox_GGA.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GGA.TabIndex = 1;
            this.checkBox_GGA.Tag = "0";
            this.checkBox_GGA.Text = "GGA";
            this.checkBox_GGA.UseVisualStyleBackColor = true;
            // checkBox_GLL
            this.checkBox_GLL.AutoSize = true;
            this.checkBox_GLL.Checked = true;
            this.checkBox_GLL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GLL.Location = new System.Drawing.Point(68, 34);
            this.checkBox_GLL.Name = "checkBox_GLL";
            this.checkBox_GLL.Size = new System.Drawing.Size(44, 16);
            this.checkBox_GLL.TabIndex = 2;
            this.checkBox_GLL.Tag = "1";
            this.checkBox_GLL.Text = "GLL";
            this.checkBox_GLL.UseVisualStyleBackColor = true;
            // checkBox_GSA
            this.checkBox_GSA.AutoSize = true;
            this.checkBox_GSA.Checked = true;
            this.checkBox_GSA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GSA.Location = new System.Drawing.Point(68, 56);
            this.checkBox_GSA.Name = "checkBox_GSA";
            this.checkBox_GSA.Size = new System.Drawing.Size(47, 16);
            this.checkBox_GSA.TabIndex = 3;
            this.checkBox_GSA.Tag = "2";
            this.checkBox_GSA.Text = "GSA";
            this.checkBox_GSA.UseVisualStyleBackColor = true;
            // button_CLOSE
            this.button_CLOSE.Location = new System.Drawing.Point(155, 120);
            this.button_CLOSE.Name = "button_CLOSE";
            this.button_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.button_CLOSE.TabIndex = 9;
            this.button_CLOSE.Text = "Close";
            this.button_CLOSE.UseVisualStyleBackColor = true;
            this.button_CLOSE.Click += new System.EventHandler(this.button_CLOSE_Click);
            // button_APLLY
            this.button_APLLY.Location = new System.Drawing.Point(74, 120);
            this.button_APLLY.Name = "button_APLLY";
            this.button_APLLY.Size = new System.Drawing.Size(75, 23);
            this.button_APLLY.TabIndex = 8;
            this.button_APLLY.Text = "Apply";
            this.button_APLLY.UseVisualStyleBackColor = true;
            this.button_APLLY.Click += new System.EventHandler(this.button_APLLY_Click);
            // checkBox_VTG
            this.checkBox_VTG.AutoSize = true;
            this.checkBox_VTG.Checked = true;
            this.checkBox_VTG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_VTG.Location = new System.Drawing.Point(119, 34);
            this.checkBox_VTG.Name = "checkBox_VTG";
            this.checkBox_VTG.Size = new System.Drawing.Size(47, 16);
            this.checkBox_VTG.TabIndex = 12;
            this.checkBox_VTG.Tag = "6";
            this.checkBox_VTG.Text = "VTG";
            this.checkBox_VTG.UseVisualStyleBackColor = true;
            // checkBox_RMC
            this.checkBox_RMC.AutoSize = true;
            this.checkBox_RMC.Checked = true;
            this.checkBox_RMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RMC.Location = new System.Drawing.Point(119, 12);
            this.checkBox_RMC.Name = "checkBox_RMC";
            this.checkBox_RMC.Size = new System.Drawing.Size(49, 16);
            this.checkBox_RMC.TabIndex = 11;
            this.checkBox_RMC.Tag = "5";
            this.checkBox_RMC.Text = "RMC";
            this.checkBox_RMC.UseVisualStyleBackColor = true;
            // checkBox_GSV
            this.checkBox_GSV.AutoSize = true;
            this.checkBox_GSV.Checked = true;
            this.checkBox_GSV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GSV.Location = new System.Drawing.Point(68, 78);
            this.checkBox_GSV.Name = "checkBox_GSV";
            this.checkBox_GSV.Size = new System.Drawing.Size(47, 16);
            this.checkBox_GSV.TabIndex = 10;
            this.checkBox_GSV.Tag = "3";
            this.checkBox_GSV.Text = "GSV";
            this.checkBox_GSV.UseVisualStyleBackColor = true;
            // checkBox_PSGSA
            this.checkBox_PSGSA.AutoSize = true;
            this.checkBox_PSGSA.Checked = true;
            this.checkBox_PSGSA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PSGSA.Location = new System.Drawing.Point(174, 34);
            this.checkBox_PSGSA.Name = "checkBox_PSGSA";
            this.checkBox_PSGSA.Size = new System.Drawing.Size(61, 16);
            this.checkBox_PSGSA.TabIndex = 15;
            this.checkBox_PSGSA.Tag = "9";
            this.checkBox_PSGSA.Text = "PSGSA";
            this.checkBox_PSGSA.UseVisualStyleBackColor = true;
            // checkBox_PSSST
            this.checkBox_PSSST.AutoSize = true;
            this.checkBox_PSSST.Checked = true;
            this.checkBox_PSSST.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PSSST.Location = new System.Drawing.Point(174, 12);
            this.checkBox_PSSST.Name = "checkBox_PSSST";
            this.checkBox_PSSST.Size = new System.Drawing.Size(59, 16);
            this.checkBox_PSSST.TabIndex = 14;
            this.checkBox_PSSST.Tag = "8";
            this.checkBox_PSSST.Text = "PSSST";
            this.checkBox_PSSST.UseVisualStyleBackColor = true;
            // checkBox_ZDA
            this.checkBox_ZDA.AutoSize = true;
            this.checkBox_ZDA.Checked = true;
            this.checkBox_ZDA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ZDA.Location = new System.Drawing.Point(119, 56);
            this.checkBox_ZDA.Name = "checkBox_ZDA";
            this.checkBox_ZDA.Size = new System.Drawing.Size(47, 16);
            this.checkBox_ZDA.TabIndex = 13;
            this.checkBox_ZDA.Tag = "7";
            this.checkBox_ZDA.Text = "ZDA";
            this.checkBox_ZDA.UseVisualStyleBackColor = true;
            // checkBox_PSRMD
            this.checkBox_PSRMD.AutoSize = true;
            this.checkBox_PSRMD.Checked = true;
            this.checkBox_PSRMD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PSRMD.Location = new System.Drawing.Point(174, 98);
            this.checkBox_PSRMD.Name = "checkBox_PSRMD";
            this.checkBox_PSRMD.Size = new System.Drawing.Size(63, 16);
            this.checkBox_PSRMD.TabIndex = 18;
            this.checkBox_PSRMD.Tag = "12";
            this.checkBox_PSRMD.Text = "PSRMD";
            this.checkBox_PSRMD.UseVisualStyleBackColor = true;
            // checkBox_PSINF
            this.checkBox_PSINF.AutoSize = true;
            this.checkBox_PSINF.Checked = true;
            this.checkBox_PSINF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PSINF.Location = new System.Drawing.Point(174, 78);
            this.checkBox_PSINF.Name = "checkBox_PSINF";
            this.checkBox_PSINF.Size = new System.Drawing.Size(56, 16);
            this.checkBox_PSINF.TabIndex = 17;
            this.checkBox_PSINF.Tag = "11";
            this.checkBox_PSINF.Text = "PSINF";
            this.checkBox_PSINF.UseVisualStyleBackColor = true;
            // checkBox_PSNWS
            this.checkBox_PSNWS.AutoSize = true;
            this.checkBox_PSNWS.Checked = true;
            this.checkBox_PSNWS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PSNWS.Location = new System.Drawing.Point(174, 56);
            this.checkBox_PSNWS.Name = "checkBox_PSNWS";
            this.checkBox_PSNWS.Size = new System.Drawing.Size(62, 16);
            this.checkBox_PSNWS.TabIndex = 16;
            this.checkBox_PSNWS.Tag = "10";
            this.checkBox_PSNWS.Text = "PSNWS";
            this.checkBox_PSNWS.UseVisualStyleBackColor = true;
            // checkBox_GNS
            this.checkBox_GNS.AutoSize = true;
            this.checkBox_GNS.Checked = true;
            this.checkBox_GNS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GNS.Location = new System.Drawing.Point(68, 98);
            this.checkBox_GNS.Name = "checkBox_GNS";
            this.checkBox_GNS.Size = new System.Drawing.Size(47, 16);
            this.checkBox_GNS.TabIndex = 19;
            this.checkBox_GNS.Tag = "4";
            this.checkBox_GNS.Text = "GNS";
            this.checkBox_GNS.UseVisualStyleBackColor = true;
            // FormNmeaSetting
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 155);
            this.Controls.Add(this.checkBox_GNS);
            this.Controls.Add(this.checkBox_PSRMD);
            this.Controls.Add(this.checkBox_PSINF);
            this.Controls.Add(this.checkBox_PSNWS);
            this.Controls.Add(this.checkBox_PSGSA);
            this.Controls.Add(this.checkBox_PSSST);
            this.Controls.Add(this.checkBox_ZDA);
            this.Controls.Add(this.checkBox_VTG);
            this.Controls.Add(this.checkBox_RMC);
            this.Controls.Add(this.checkBox_GSV);
            this.Controls.Add(this.button_CLOSE);
            this.Controls.Add(this.button_APLLY);
            this.Controls.Add(this.checkBox_GSA);
            this.Controls.Add(this.checkBox_GLL);
            this.Controls.Add(this.checkBox_GGA);
            this.Controls.Add(this.checkBox_ALL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormNmeaSetting";
            this.Text = "NMEA Setting";
            this.Load += new System.EventHandler(this.FormNmeaSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNmeaSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_CLOSE;
        private System.Windows.Forms.Button button_APLLY;
        private System.Windows.Forms.CheckBox checkBox_ALL;
        private System.Windows.Forms.CheckBox checkBox_GGA;
        private System.Windows.Forms.CheckBox checkBox_GLL;
        private System.Windows.Forms.CheckBox checkBox_GSA;
        private System.Windows.Forms.CheckBox checkBox_VTG;
        private System.Windows.Forms.CheckBox checkBox_RMC;
        private System.Windows.Forms.CheckBox checkBox_GSV;
        private System.Windows.Forms.CheckBox checkBox_PSGSA;
        private System.Windows.Forms.CheckBox checkBox_PSSST;
        private System.Windows.Forms.CheckBox checkBox_ZDA;
        private System.Windows.Forms.CheckBox checkBox_PSRMD;
        private System.Windows.Forms.CheckBox checkBox_PSINF;
        private System.Windows.Forms.CheckBox checkBox_PSNWS;
        private System.Windows.Forms.CheckBox checkBox_GNS;
    }
}
