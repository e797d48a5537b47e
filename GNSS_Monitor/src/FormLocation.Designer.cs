namespace GNSS_Monitor
{
    partial class FormLocation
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
            this.listView_LOCATION = new System.Windows.Forms.ListView();
            this.columnHeader_NAME = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_LAT = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_LON = new System.Windows.Forms.ColumnHeader();
            this.label_NAME = new System.Windows.Forms.Label();
            this.label_LAT = new System.Windows.Forms.Label();
            this.label_LON = new System.Windows.Forms.Label();
            this.textBox_NAME = new System.Windows.Forms.TextBox();
            this.textBox_LAT = new System.Windows.Forms.TextBox();
            this.textBox_LON = new System.Windows.Forms.TextBox();
            this.button_ADD = new System.Windows.Forms.Button();
            this.button_EDIT = new System.Windows.Forms.Button();
            this.button_REMOVE = new System.Windows.Forms.Button();
            this.button_UP = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_CANCEL = new System.Windows.Forms.Button();
            this.label_NOTE = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView_LOCATION
            // 
            this.listView_LOCATION.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_NAME,
            this.columnHeader_LAT,
            this.columnHeader_LON});
            this.listView_LOCATION.FullRowSelect = true;
            this.listView_LOCATION.GridLines = true;
            this.listView_LOCATION.HideSelection = false;
            this.listView_LOCATION.Location = new System.Drawing.Point(12, 12);
            this.listView_LOCATION.MultiSelect = false;
            this.listView_LOCATION.Name = "listView_LOCATION";
            this.listView_LOCATION.Size = new System.Drawing.Size(396, 180);
            this.listView_LOCATION.TabIndex = 0;
            this.listView_LOCATION.UseCompatibleStateImageBehavior = false;
            this.listView_LOCATION.View = System.Windows.Forms.View.Details;
            this.listView_LOCATION.SelectedIndexChanged += new System.EventHandler(this.listView_LOCATION_SelectedIndexChanged);
            // 
            // columnHeader_NAME
            // 
            this.columnHeader_NAME.Text = "Name";
            this.columnHeader_NAME.Width = 140;
            // 
            // columnHeader_LAT
            // 
            this.columnHeader_LAT.Text = "Latitude [deg]";
            this.columnHeader_LAT.Width = 120;
            // 
            // columnHeader_LON
            // 
            this.columnHeader_LON.Text = "Longitude [deg]";
            this.columnHeader_LON.Width = 120;
            // 
            // label_NAME
            // 
            this.label_NAME.AutoSize = true;
            this.label_NAME.Location = new System.Drawing.Point(12, 200);
            this.label_NAME.Name = "label_NAME";
            this.label_NAME.Size = new System.Drawing.Size(33, 12);
            this.label_NAME.TabIndex = 1;
            this.label_NAME.Text = "Name";
            // 
            // label_LAT
            // 
            this.label_LAT.AutoSize = true;
            this.label_LAT.Location = new System.Drawing.Point(148, 200);
            this.label_LAT.Name = "label_LAT";
            this.label_LAT.Size = new System.Drawing.Size(48, 12);
            this.label_LAT.TabIndex = 3;
            this.label_LAT.Text = "Latitude";
            // 
            // label_LON
            // 
            this.label_LON.AutoSize = true;
            this.label_LON.Location = new System.Drawing.Point(274, 200);
            this.label_LON.Name = "label_LON";
            this.label_LON.Size = new System.Drawing.Size(55, 12);
            this.label_LON.TabIndex = 5;
            this.label_LON.Text = "Longitude";
            // 
            // textBox_NAME
            // 
            this.textBox_NAME.Location = new System.Drawing.Point(12, 215);
            this.textBox_NAME.Name = "textBox_NAME";
            this.textBox_NAME.Size = new System.Drawing.Size(130, 19);
            this.textBox_NAME.TabIndex = 2;
            // 
            // textBox_LAT
            // 
            this.textBox_LAT.Location = new System.Drawing.Point(148, 215);
            this.textBox_LAT.Name = "textBox_LAT";
            this.textBox_LAT.Size = new System.Drawing.Size(120, 19);
            this.textBox_LAT.TabIndex = 4;
            // 
            // textBox_LON
            // 
            this.textBox_LON.Location = new System.Drawing.Point(274, 215);
            this.textBox_LON.Name = "textBox_LON";
            this.textBox_LON.Size = new System.Drawing.Size(134, 19);
            this.textBox_LON.TabIndex = 6;
            // 
            // button_ADD
            // 
            this.button_ADD.Location = new System.Drawing.Point(12, 242);
            this.button_ADD.Name = "button_ADD";
            this.button_ADD.Size = new System.Drawing.Size(75, 23);
            this.button_ADD.TabIndex = 7;
            this.button_ADD.Text = "Add";
            this.button_ADD.UseVisualStyleBackColor = true;
            this.button_ADD.Click += new System.EventHandler(this.button_ADD_Click);
            // 
            // button_EDIT
            // 
            this.button_EDIT.Location = new System.Drawing.Point(93, 242);
            this.button_EDIT.Name = "button_EDIT";
            this.button_EDIT.Size = new System.Drawing.Size(75, 23);
            this.button_EDIT.TabIndex = 8;
            this.button_EDIT.Text = "Update";
            this.button_EDIT.UseVisualStyleBackColor = true;
            this.button_EDIT.Click += new System.EventHandler(this.button_EDIT_Click);
            // 
            // button_REMOVE
            // 
            this.button_REMOVE.Location = new System.Drawing.Point(174, 242);
            this.button_REMOVE.Name = "button_REMOVE";
            this.button_REMOVE.Size = new System.Drawing.Size(75, 23);
            this.button_REMOVE.TabIndex = 9;
            this.button_REMOVE.Text = "Remove";
            this.button_REMOVE.UseVisualStyleBackColor = true;
            this.button_REMOVE.Click += new System.EventHandler(this.button_REMOVE_Click);
            // 
            // button_UP
            // 
            this.button_UP.Location = new System.Drawing.Point(255, 242);
            this.button_UP.Name = "button_UP";
            this.button_UP.Size = new System.Drawing.Size(75, 23);
            this.button_UP.TabIndex = 10;
            this.button_UP.Text = "Up";
            this.button_UP.UseVisualStyleBackColor = true;
            this.button_UP.Click += new System.EventHandler(this.button_UP_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(252, 280);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 11;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_CANCEL.Location = new System.Drawing.Point(333, 280);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.button_CANCEL.TabIndex = 12;
            this.button_CANCEL.Text = "Cancel";
            this.button_CANCEL.UseVisualStyleBackColor = true;
            this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
            // 
            // label_NOTE
            // 
            this.label_NOTE.Location = new System.Drawing.Point(12, 276);
            this.label_NOTE.Name = "label_NOTE";
            this.label_NOTE.Size = new System.Drawing.Size(234, 30);
            this.label_NOTE.TabIndex = 13;
            this.label_NOTE.Text = "The first entry is the reference point of the position diagram.";
            // 
            // FormLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_CANCEL;
            this.ClientSize = new System.Drawing.Size(420, 315);
            this.Controls.Add(this.listView_LOCATION);
            this.Controls.Add(this.label_NAME);
            this.Controls.Add(this.textBox_NAME);
            this.Controls.Add(this.label_LAT);
            this.Controls.Add(this.textBox_LAT);
            this.Controls.Add(this.label_LON);
            this.Controls.Add(this.textBox_LON);
            this.Controls.Add(this.button_ADD);
            this.Controls.Add(this.button_EDIT);
            this.Controls.Add(this.button_REMOVE);
            this.Controls.Add(this.button_UP);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CANCEL);
            this.Controls.Add(this.label_NOTE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Location";
            this.Load += new System.EventHandler(this.FormLocation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView_LOCATION;
        private System.Windows.Forms.ColumnHeader columnHeader_NAME;
        private System.Windows.Forms.ColumnHeader columnHeader_LAT;
        private System.Windows.Forms.ColumnHeader columnHeader_LON;
        private System.Windows.Forms.Label label_NAME;
        private System.Windows.Forms.Label label_LAT;
        private System.Windows.Forms.Label label_LON;
        private System.Windows.Forms.TextBox textBox_NAME;
        private System.Windows.Forms.TextBox textBox_LAT;
        private System.Windows.Forms.TextBox textBox_LON;
        private System.Windows.Forms.Button button_ADD;
        private System.Windows.Forms.Button button_EDIT;
        private System.Windows.Forms.Button button_REMOVE;
        private System.Windows.Forms.Button button_UP;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_CANCEL;
        private System.Windows.Forms.Label label_NOTE;
    }
}
