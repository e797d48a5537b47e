/*
 * A debug terminal window that opens a serial port, sends typed commands, and displays, logs and
 * scans each text line it receives. The port's DataReceived handler splits incoming bytes into
 * lines at '\n' and writes each line to the open log files. It then hands the line to
 * UpdateTextBox on the UI thread, which appends it to the rich text box and, when error detection
 * is checked, scans it for error markers and status fields. Port settings come from a
 * FormSerialPort tied to the DebugPort section of the main form's setting file. The open/closed
 * state saved on closing reopens the port on the next load. Two log writers work independently: a
 * normal one toggled by the log button and a debug one opened by outside callers of CreateLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using GNSS_Monitor.Classes;
using System.Threading;

namespace GNSS_Monitor
{
  public class FormTerminalAddPort : System.Windows.Forms.Form
  {
    private System.Windows.Forms.ComboBox comboBox_COMMAND;
    private System.Windows.Forms.Label label_COMMAND;
    private System.Windows.Forms.Button button_CONNECT;
    private System.Windows.Forms.Button button_LOG;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SETUP;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SERIAL_PORT;
    /// <summary>
    /// Serial settings dialog bound to SECTION_NAME. That field is static, so it already holds its
    /// value when this instance initializer runs.
    /// </summary>
    private FormSerialPort formPort = new FormSerialPort(SECTION_NAME);
    private System.IO.Ports.SerialPort serialPort;
    private System.Windows.Forms.OpenFileDialog openFileDialog_LOG;
    /// <summary>
    /// Key under which the main form lists this window in controlFormList. ConnectPort and
    /// DisconnectPort check it before marshalling UI work from another thread.
    /// </summary>
    public static readonly string NAME = "FormTerminalAddPort";
    private static readonly string SECTION_NAME = "DebugPort";
    /// <summary>
    /// Setting key holding the port state as written by bool.ToString ("True"/"False"). It is saved
    /// on closing and parsed on load to decide whether to reconnect.
    /// </summary>
    private static readonly string CONNECT_STATE = "CONNECT";
    private static readonly string START_LOG_TEXT = "Start Logging";
    private static readonly string STOP_LOG_TEXT = "Stop Logging";

    /// <summary>
    /// button_START_Click treats a non-null name as "logging active" and closes the log instead of
    /// opening one. CreateLog with bAdd true sets the name without creating a writer.
    /// </summary>
    private string logFilename;
    private StreamWriter swLogfile;
    /// <summary>
    /// Debug log name and writer, changed only through CreateLog with debug true and CloseLog with
    /// debug true or null.
    /// </summary>
    private string DebugLogFilename;
    private StreamWriter DebugSwLogfile;

    private string FwVersion = "";
    /// <summary>
    /// Overlap events counted by checkErrorMessage. CountCopy holds the line index of the last
    /// counted event, and label2_Click_Common resets both to zero.
    /// </summary>
    private int NumOL;
    private long CountCopy;
    private string LineData;
    /// <summary>
    /// Index of lines handled by UpdateTextBox, empty lines included. It is passed to
    /// checkErrorMessage to space out overlap counts.
    /// </summary>
    private long count;
    /// <summary>
    /// False while a mouse button is held down on the log box. It is passed through to
    /// FormTerminal.AppendText.
    /// </summary>
    private bool updateTextBox = true;

    /// <summary>
    /// Holds a partial line between DataReceived events, so a line split across two reads is joined
    /// before it is processed.
    /// </summary>
    private string recvBuffer = "";

    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label_OVERLAPPED;
    private System.Windows.Forms.Label label_BLOCK_SIZE_ERROR;
    private System.Windows.Forms.Label label_MEMORY_ALLOCATION_ERROR;
    private System.Windows.Forms.Label label_MESSAGE_SEND_ERROR;
    private System.Windows.Forms.Label label_OVERLAPPED_NUM;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label_MSC_FAULT;
    private System.Windows.Forms.Label label_IOP_FAULT;
    private System.Windows.Forms.Label label_MON_FAULT;
    private System.Windows.Forms.Label label_IDL_FAULT;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label_OSAL_FAULT;
    private System.Windows.Forms.Label label_GPS_FAULT;
    private System.Windows.Forms.Label label_HWD_FAULT;
    private System.Windows.Forms.Label label_GPS_TIME;
    private System.Windows.Forms.TextBox textBox_GPS_TIME;
    private System.Windows.Forms.Label label_POS_ACC;
    private System.Windows.Forms.TextBox textBox_POS_ACC;
    private System.Windows.Forms.Label label_VEL_ACC;
    private System.Windows.Forms.TextBox textBox_VEL_ACC;
    private System.Windows.Forms.Label label_PROFILE;
    private System.Windows.Forms.TextBox textBox_PROFILE;
    private System.Windows.Forms.Label label_FIX_INTERVAL;
    private System.Windows.Forms.TextBox textBox_FIX_INTERVAL;
    private System.Windows.Forms.Label label_OP_WIN_SIZE;
    private System.Windows.Forms.TextBox textBox_OP_WIN_SIZE;
    private System.Windows.Forms.Label label_GPS_OP_MODE;
    private System.Windows.Forms.TextBox textBox_GPS_OP_MODE;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_SERIAL;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ERROR;
    private System.Windows.Forms.CheckBox checkBox_ENBALE_TEXT_BOX;
    private System.Windows.Forms.ToolStripTextBox toolStripTextBox_FILENAME;
    private System.Windows.Forms.CheckBox checkBox_ENABLE_DETECT_ERROR;
    private System.Windows.Forms.RichTextBox richTextBox_LOG;

    private const int LENGTH_GPSTIME = 27;
    private const int LENGTH_ACC = 8;
    private const int LENGTH_VER = 20;
    private const int LENGTH_PRO = 11;
    private const int LENGTH_FIX = 11;
    private const int LENGTH_WIN = 19;
    private const int LENGTH_GPSMODE = 9;
    private const int LENGTH_FAULT = 9;

    /// <summary>
    /// Used only as the cap on command history entries in AppendHistory (12).
    /// </summary>
    private const int NUM_SAT = 12;

    /// <summary>
    /// Main form supplying settingFile, controlFormList, ProductName and CloseChildForm.
    /// </summary>
    private Form1 mainForm;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public FormTerminalAddPort(Form1 form1)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Load dereferences mainForm.settingFile, so the form must be constructed with a non-null
      // main form before it is shown.
      mainForm = form1;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new global::System.ComponentModel.Container();
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormTerminalAddPort));
      this.comboBox_COMMAND = new global::System.Windows.Forms.ComboBox();
      this.label_COMMAND = new global::System.Windows.Forms.Label();
      this.button_CONNECT = new global::System.Windows.Forms.Button();
      this.button_LOG = new global::System.Windows.Forms.Button();
      this.menuStrip1 = new global::System.Windows.Forms.MenuStrip();
      this.toolStripMenuItem_SETUP = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_SERIAL_PORT = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripTextBox_FILENAME = new global::System.Windows.Forms.ToolStripTextBox();
      this.serialPort = new global::System.IO.Ports.SerialPort(this.components);
      this.openFileDialog_LOG = new global::System.Windows.Forms.OpenFileDialog();
      this.label2 = new global::System.Windows.Forms.Label();
      this.label3 = new global::System.Windows.Forms.Label();
      this.label4 = new global::System.Windows.Forms.Label();
      this.label5 = new global::System.Windows.Forms.Label();
      this.label_OVERLAPPED = new global::System.Windows.Forms.Label();
      this.label_BLOCK_SIZE_ERROR = new global::System.Windows.Forms.Label();
      this.label_MEMORY_ALLOCATION_ERROR = new global::System.Windows.Forms.Label();
      this.label_MESSAGE_SEND_ERROR = new global::System.Windows.Forms.Label();
      this.label_OVERLAPPED_NUM = new global::System.Windows.Forms.Label();
      this.label11 = new global::System.Windows.Forms.Label();
      this.label12 = new global::System.Windows.Forms.Label();
      this.label13 = new global::System.Windows.Forms.Label();
      this.label14 = new global::System.Windows.Forms.Label();
      this.label_MSC_FAULT = new global::System.Windows.Forms.Label();
      this.label_IOP_FAULT = new global::System.Windows.Forms.Label();
      this.label_MON_FAULT = new global::System.Windows.Forms.Label();
      this.label_IDL_FAULT = new global::System.Windows.Forms.Label();
      this.label19 = new global::System.Windows.Forms.Label();
      this.label20 = new global::System.Windows.Forms.Label();
      this.label21 = new global::System.Windows.Forms.Label();
      this.label_OSAL_FAULT = new global::System.Windows.Forms.Label();
      this.label_GPS_FAULT = new global::System.Windows.Forms.Label();
      this.label_HWD_FAULT = new global::System.Windows.Forms.Label();
      this.label_GPS_TIME = new global::System.Windows.Forms.Label();
      this.textBox_GPS_TIME = new global::System.Windows.Forms.TextBox();
      this.label_POS_ACC = new global::System.Windows.Forms.Label();
      this.textBox_POS_ACC = new global::System.Windows.Forms.TextBox();
      this.label_VEL_ACC = new global::System.Windows.Forms.Label();
      this.textBox_VEL_ACC = new global::System.Windows.Forms.TextBox();
      this.label_PROFILE = new global::System.Windows.Forms.Label();
      this.textBox_PROFILE = new global::System.Windows.Forms.TextBox();
      this.label_FIX_INTERVAL = new global::System.Windows.Forms.Label();
      this.textBox_FIX_INTERVAL = new global::System.Windows.Forms.TextBox();
      this.label_OP_WIN_SIZE = new global::System.Windows.Forms.Label();
      this.textBox_OP_WIN_SIZE = new global::System.Windows.Forms.TextBox();
      this.label_GPS_OP_MODE = new global::System.Windows.Forms.Label();
      this.textBox_GPS_OP_MODE = new global::System.Windows.Forms.TextBox();
      this.statusStrip = new global::System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel_SERIAL = new global::System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_ERROR = new global::System.Windows.Forms.ToolStripStatusLabel();
      this.checkBox_ENBALE_TEXT_BOX = new global::System.Windows.Forms.CheckBox();
      this.checkBox_ENABLE_DETECT_ERROR = new global::System.Windows.Forms.CheckBox();
      this.richTextBox_LOG = new global::System.Windows.Forms.RichTextBox();
      this.menuStrip1.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBox_COMMAND
      // 
      this.comboBox_COMMAND.FormattingEnabled = true;
      this.comboBox_COMMAND.Location = new global::System.Drawing.Point(77, 36);
      this.comboBox_COMMAND.Name = "comboBox_COMMAND";
      this.comboBox_COMMAND.Size = new global::System.Drawing.Size(206, 20);
      this.comboBox_COMMAND.TabIndex = 1;
      this.comboBox_COMMAND.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.comboBox_COMMAND_KeyPress);
      // 
      // label_COMMAND
      // 
      this.label_COMMAND.AutoSize = true;
      this.label_COMMAND.Location = new global::System.Drawing.Point(14, 39);
      this.label_COMMAND.Name = "label_COMMAND";
      this.label_COMMAND.Size = new global::System.Drawing.Size(55, 12);
      this.label_COMMAND.TabIndex = 2;
      this.label_COMMAND.Text = "Command";
      // 
      // button_CONNECT
      // 
      this.button_CONNECT.Location = new global::System.Drawing.Point(304, 33);
      this.button_CONNECT.Name = "button_CONNECT";
      this.button_CONNECT.Size = new global::System.Drawing.Size(98, 23);
      this.button_CONNECT.TabIndex = 2;
      this.button_CONNECT.Text = "Connect";
      this.button_CONNECT.UseVisualStyleBackColor = true;
      this.button_CONNECT.Click += new global::System.EventHandler(this.button_CONNECT_Click);
      // 
      // button_LOG
      // 
      this.button_LOG.Location = new global::System.Drawing.Point(420, 33);
      this.button_LOG.Name = "button_LOG";
      this.button_LOG.Size = new global::System.Drawing.Size(98, 23);
      this.button_LOG.TabIndex = 3;
      this.button_LOG.Text = "Start Logging";
      this.button_LOG.UseVisualStyleBackColor = true;
      this.button_LOG.Click += new global::System.EventHandler(this.button_START_Click);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SETUP,
            this.toolStripTextBox_FILENAME});
      this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new global::System.Drawing.Size(534, 27);
      this.menuStrip1.TabIndex = 4;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // toolStripMenuItem_SETUP
      // 
      this.toolStripMenuItem_SETUP.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SERIAL_PORT});
      this.toolStripMenuItem_SETUP.Name = "toolStripMenuItem_SETUP";
      this.toolStripMenuItem_SETUP.Size = new global::System.Drawing.Size(71, 23);
      this.toolStripMenuItem_SETUP.Text = "Setup(&S)";
      // 
      // toolStripMenuItem_SERIAL_PORT
      // 
      this.toolStripMenuItem_SERIAL_PORT.Name = "toolStripMenuItem_SERIAL_PORT";
      this.toolStripMenuItem_SERIAL_PORT.Size = new global::System.Drawing.Size(153, 22);
      this.toolStripMenuItem_SERIAL_PORT.Text = "Serial Port(&S)";
      this.toolStripMenuItem_SERIAL_PORT.Click += new global::System.EventHandler(this.serialPortSToolStripMenuItem_Click);
      // 
      // toolStripTextBox_FILENAME
      // 
      this.toolStripTextBox_FILENAME.Name = "toolStripTextBox_FILENAME";
      this.toolStripTextBox_FILENAME.ReadOnly = true;
      this.toolStripTextBox_FILENAME.Size = new global::System.Drawing.Size(350, 23);
      // 
      // serialPort
      // 
      this.serialPort.BaudRate = 115200;
      this.serialPort.ReadTimeout = 5000;
      this.serialPort.RtsEnable = true;
      this.serialPort.WriteTimeout = 5000;
      this.serialPort.DataReceived += new global::System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
      // 
      // openFileDialog_LOG
      // 
      this.openFileDialog_LOG.CheckFileExists = false;
      this.openFileDialog_LOG.DefaultExt = "txt";
      this.openFileDialog_LOG.Filter = "\"テキスト ファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*\"";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label2.Location = new global::System.Drawing.Point(14, 634);
      this.label2.Name = "label2";
      this.label2.Size = new global::System.Drawing.Size(62, 12);
      this.label2.TabIndex = 5;
      this.label2.Text = "Overlapped";
      this.label2.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new global::System.Drawing.Point(14, 655);
      this.label3.Name = "label3";
      this.label3.Size = new global::System.Drawing.Size(86, 12);
      this.label3.TabIndex = 5;
      this.label3.Text = "Block size error";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new global::System.Drawing.Point(14, 676);
      this.label4.Name = "label4";
      this.label4.Size = new global::System.Drawing.Size(126, 12);
      this.label4.TabIndex = 5;
      this.label4.Text = "Memory allocation error";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new global::System.Drawing.Point(14, 698);
      this.label5.Name = "label5";
      this.label5.Size = new global::System.Drawing.Size(121, 12);
      this.label5.TabIndex = 5;
      this.label5.Text = "Message sending error";
      // 
      // label_OVERLAPPED
      // 
      this.label_OVERLAPPED.AutoSize = true;
      this.label_OVERLAPPED.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_OVERLAPPED.Location = new global::System.Drawing.Point(147, 634);
      this.label_OVERLAPPED.Name = "label_OVERLAPPED";
      this.label_OVERLAPPED.Size = new global::System.Drawing.Size(29, 12);
      this.label_OVERLAPPED.TabIndex = 5;
      this.label_OVERLAPPED.Text = "none";
      // 
      // label_BLOCK_SIZE_ERROR
      // 
      this.label_BLOCK_SIZE_ERROR.AutoSize = true;
      this.label_BLOCK_SIZE_ERROR.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_BLOCK_SIZE_ERROR.Location = new global::System.Drawing.Point(147, 655);
      this.label_BLOCK_SIZE_ERROR.Name = "label_BLOCK_SIZE_ERROR";
      this.label_BLOCK_SIZE_ERROR.Size = new global::System.Drawing.Size(29, 12);
      this.label_BLOCK_SIZE_ERROR.TabIndex = 5;
      this.label_BLOCK_SIZE_ERROR.Text = "none";
      // 
      // label_MEMORY_ALLOCATION_ERROR
      // 
      this.label_MEMORY_ALLOCATION_ERROR.AutoSize = true;
      this.label_MEMORY_ALLOCATION_ERROR.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_MEMORY_ALLOCATION_ERROR.Location = new global::System.Drawing.Point(147, 676);
      this.label_MEMORY_ALLOCATION_ERROR.Name = "label_MEMORY_ALLOCATION_ERROR";
      this.label_MEMORY_ALLOCATION_ERROR.Size = new global::System.Drawing.Size(29, 12);
      this.label_MEMORY_ALLOCATION_ERROR.TabIndex = 5;
      this.label_MEMORY_ALLOCATION_ERROR.Text = "none";
      // 
      // label_MESSAGE_SEND_ERROR
      // 
      this.label_MESSAGE_SEND_ERROR.AutoSize = true;
      this.label_MESSAGE_SEND_ERROR.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_MESSAGE_SEND_ERROR.Location = new global::System.Drawing.Point(147, 698);
      this.label_MESSAGE_SEND_ERROR.Name = "label_MESSAGE_SEND_ERROR";
      this.label_MESSAGE_SEND_ERROR.Size = new global::System.Drawing.Size(29, 12);
      this.label_MESSAGE_SEND_ERROR.TabIndex = 5;
      this.label_MESSAGE_SEND_ERROR.Text = "none";
      // 
      // label_OVERLAPPED_NUM
      // 
      this.label_OVERLAPPED_NUM.AutoSize = true;
      this.label_OVERLAPPED_NUM.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_OVERLAPPED_NUM.Location = new global::System.Drawing.Point(123, 634);
      this.label_OVERLAPPED_NUM.Name = "label_OVERLAPPED_NUM";
      this.label_OVERLAPPED_NUM.Size = new global::System.Drawing.Size(11, 12);
      this.label_OVERLAPPED_NUM.TabIndex = 5;
      this.label_OVERLAPPED_NUM.Text = "0";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label11.Location = new global::System.Drawing.Point(204, 634);
      this.label11.Name = "label11";
      this.label11.Size = new global::System.Drawing.Size(69, 12);
      this.label11.TabIndex = 5;
      this.label11.Text = "MSC_FAULT";
      this.label11.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label12.Location = new global::System.Drawing.Point(204, 655);
      this.label12.Name = "label12";
      this.label12.Size = new global::System.Drawing.Size(63, 12);
      this.label12.TabIndex = 5;
      this.label12.Text = "IOP_FAULT";
      this.label12.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label13.Location = new global::System.Drawing.Point(204, 676);
      this.label13.Name = "label13";
      this.label13.Size = new global::System.Drawing.Size(70, 12);
      this.label13.TabIndex = 5;
      this.label13.Text = "MON_FAULT";
      this.label13.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label14.Location = new global::System.Drawing.Point(204, 698);
      this.label14.Name = "label14";
      this.label14.Size = new global::System.Drawing.Size(62, 12);
      this.label14.TabIndex = 5;
      this.label14.Text = "IDL_FAULT";
      this.label14.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label_MSC_FAULT
      // 
      this.label_MSC_FAULT.AutoSize = true;
      this.label_MSC_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_MSC_FAULT.Location = new global::System.Drawing.Point(281, 634);
      this.label_MSC_FAULT.Name = "label_MSC_FAULT";
      this.label_MSC_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_MSC_FAULT.TabIndex = 5;
      this.label_MSC_FAULT.Text = "none";
      // 
      // label_IOP_FAULT
      // 
      this.label_IOP_FAULT.AutoSize = true;
      this.label_IOP_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_IOP_FAULT.Location = new global::System.Drawing.Point(281, 655);
      this.label_IOP_FAULT.Name = "label_IOP_FAULT";
      this.label_IOP_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_IOP_FAULT.TabIndex = 5;
      this.label_IOP_FAULT.Text = "none";
      // 
      // label_MON_FAULT
      // 
      this.label_MON_FAULT.AutoSize = true;
      this.label_MON_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_MON_FAULT.Location = new global::System.Drawing.Point(281, 676);
      this.label_MON_FAULT.Name = "label_MON_FAULT";
      this.label_MON_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_MON_FAULT.TabIndex = 5;
      this.label_MON_FAULT.Text = "none";
      // 
      // label_IDL_FAULT
      // 
      this.label_IDL_FAULT.AutoSize = true;
      this.label_IDL_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_IDL_FAULT.Location = new global::System.Drawing.Point(281, 698);
      this.label_IDL_FAULT.Name = "label_IDL_FAULT";
      this.label_IDL_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_IDL_FAULT.TabIndex = 5;
      this.label_IDL_FAULT.Text = "none";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label19.Location = new global::System.Drawing.Point(338, 634);
      this.label19.Name = "label19";
      this.label19.Size = new global::System.Drawing.Size(70, 12);
      this.label19.TabIndex = 5;
      this.label19.Text = "OSALFAULT";
      this.label19.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label20.Location = new global::System.Drawing.Point(338, 655);
      this.label20.Name = "label20";
      this.label20.Size = new global::System.Drawing.Size(67, 12);
      this.label20.TabIndex = 5;
      this.label20.Text = "GPS_FAULT";
      this.label20.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Cursor = global::System.Windows.Forms.Cursors.Hand;
      this.label21.Location = new global::System.Drawing.Point(338, 676);
      this.label21.Name = "label21";
      this.label21.Size = new global::System.Drawing.Size(70, 12);
      this.label21.TabIndex = 5;
      this.label21.Text = "HWD_FAULT";
      this.label21.Click += new global::System.EventHandler(this.label2_Click);
      // 
      // label_OSAL_FAULT
      // 
      this.label_OSAL_FAULT.AutoSize = true;
      this.label_OSAL_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_OSAL_FAULT.Location = new global::System.Drawing.Point(415, 634);
      this.label_OSAL_FAULT.Name = "label_OSAL_FAULT";
      this.label_OSAL_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_OSAL_FAULT.TabIndex = 5;
      this.label_OSAL_FAULT.Text = "none";
      // 
      // label_GPS_FAULT
      // 
      this.label_GPS_FAULT.AutoSize = true;
      this.label_GPS_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_GPS_FAULT.Location = new global::System.Drawing.Point(415, 655);
      this.label_GPS_FAULT.Name = "label_GPS_FAULT";
      this.label_GPS_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_GPS_FAULT.TabIndex = 5;
      this.label_GPS_FAULT.Text = "none";
      // 
      // label_HWD_FAULT
      // 
      this.label_HWD_FAULT.AutoSize = true;
      this.label_HWD_FAULT.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label_HWD_FAULT.Location = new global::System.Drawing.Point(415, 676);
      this.label_HWD_FAULT.Name = "label_HWD_FAULT";
      this.label_HWD_FAULT.Size = new global::System.Drawing.Size(29, 12);
      this.label_HWD_FAULT.TabIndex = 5;
      this.label_HWD_FAULT.Text = "none";
      // 
      // label_GPS_TIME
      // 
      this.label_GPS_TIME.AutoSize = true;
      this.label_GPS_TIME.Location = new global::System.Drawing.Point(14, 65);
      this.label_GPS_TIME.Name = "label_GPS_TIME";
      this.label_GPS_TIME.Size = new global::System.Drawing.Size(56, 12);
      this.label_GPS_TIME.TabIndex = 2;
      this.label_GPS_TIME.Text = "GPS Time";
      // 
      // textBox_GPS_TIME
      // 
      this.textBox_GPS_TIME.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_GPS_TIME.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_GPS_TIME.Location = new global::System.Drawing.Point(77, 62);
      this.textBox_GPS_TIME.Name = "textBox_GPS_TIME";
      this.textBox_GPS_TIME.ReadOnly = true;
      this.textBox_GPS_TIME.Size = new global::System.Drawing.Size(206, 19);
      this.textBox_GPS_TIME.TabIndex = 6;
      this.textBox_GPS_TIME.TabStop = false;
      // 
      // label_POS_ACC
      // 
      this.label_POS_ACC.AutoSize = true;
      this.label_POS_ACC.Location = new global::System.Drawing.Point(26, 115);
      this.label_POS_ACC.Name = "label_POS_ACC";
      this.label_POS_ACC.Size = new global::System.Drawing.Size(44, 12);
      this.label_POS_ACC.TabIndex = 2;
      this.label_POS_ACC.Text = "PosAcc";
      // 
      // textBox_POS_ACC
      // 
      this.textBox_POS_ACC.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_POS_ACC.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_POS_ACC.Location = new global::System.Drawing.Point(77, 112);
      this.textBox_POS_ACC.Name = "textBox_POS_ACC";
      this.textBox_POS_ACC.ReadOnly = true;
      this.textBox_POS_ACC.Size = new global::System.Drawing.Size(34, 19);
      this.textBox_POS_ACC.TabIndex = 6;
      this.textBox_POS_ACC.TabStop = false;
      // 
      // label_VEL_ACC
      // 
      this.label_VEL_ACC.AutoSize = true;
      this.label_VEL_ACC.Location = new global::System.Drawing.Point(123, 115);
      this.label_VEL_ACC.Name = "label_VEL_ACC";
      this.label_VEL_ACC.Size = new global::System.Drawing.Size(42, 12);
      this.label_VEL_ACC.TabIndex = 2;
      this.label_VEL_ACC.Text = "VelAcc";
      // 
      // textBox_VEL_ACC
      // 
      this.textBox_VEL_ACC.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_VEL_ACC.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_VEL_ACC.Location = new global::System.Drawing.Point(171, 112);
      this.textBox_VEL_ACC.Name = "textBox_VEL_ACC";
      this.textBox_VEL_ACC.ReadOnly = true;
      this.textBox_VEL_ACC.Size = new global::System.Drawing.Size(34, 19);
      this.textBox_VEL_ACC.TabIndex = 6;
      this.textBox_VEL_ACC.TabStop = false;
      // 
      // label_PROFILE
      // 
      this.label_PROFILE.AutoSize = true;
      this.label_PROFILE.Location = new global::System.Drawing.Point(31, 90);
      this.label_PROFILE.Name = "label_PROFILE";
      this.label_PROFILE.Size = new global::System.Drawing.Size(38, 12);
      this.label_PROFILE.TabIndex = 2;
      this.label_PROFILE.Text = "Profile";
      // 
      // textBox_PROFILE
      // 
      this.textBox_PROFILE.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_PROFILE.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_PROFILE.Location = new global::System.Drawing.Point(77, 87);
      this.textBox_PROFILE.Name = "textBox_PROFILE";
      this.textBox_PROFILE.ReadOnly = true;
      this.textBox_PROFILE.Size = new global::System.Drawing.Size(88, 19);
      this.textBox_PROFILE.TabIndex = 6;
      this.textBox_PROFILE.TabStop = false;
      // 
      // label_FIX_INTERVAL
      // 
      this.label_FIX_INTERVAL.AutoSize = true;
      this.label_FIX_INTERVAL.Location = new global::System.Drawing.Point(180, 90);
      this.label_FIX_INTERVAL.Name = "label_FIX_INTERVAL";
      this.label_FIX_INTERVAL.Size = new global::System.Drawing.Size(59, 12);
      this.label_FIX_INTERVAL.TabIndex = 2;
      this.label_FIX_INTERVAL.Text = "FixInterval";
      // 
      // textBox_FIX_INTERVAL
      // 
      this.textBox_FIX_INTERVAL.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_FIX_INTERVAL.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_FIX_INTERVAL.Location = new global::System.Drawing.Point(239, 87);
      this.textBox_FIX_INTERVAL.Name = "textBox_FIX_INTERVAL";
      this.textBox_FIX_INTERVAL.ReadOnly = true;
      this.textBox_FIX_INTERVAL.Size = new global::System.Drawing.Size(71, 19);
      this.textBox_FIX_INTERVAL.TabIndex = 6;
      this.textBox_FIX_INTERVAL.TabStop = false;
      // 
      // label_OP_WIN_SIZE
      // 
      this.label_OP_WIN_SIZE.AutoSize = true;
      this.label_OP_WIN_SIZE.Location = new global::System.Drawing.Point(337, 90);
      this.label_OP_WIN_SIZE.Name = "label_OP_WIN_SIZE";
      this.label_OP_WIN_SIZE.Size = new global::System.Drawing.Size(58, 12);
      this.label_OP_WIN_SIZE.TabIndex = 2;
      this.label_OP_WIN_SIZE.Text = "OpWinSize";
      // 
      // textBox_OP_WIN_SIZE
      // 
      this.textBox_OP_WIN_SIZE.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_OP_WIN_SIZE.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_OP_WIN_SIZE.Location = new global::System.Drawing.Point(404, 87);
      this.textBox_OP_WIN_SIZE.Name = "textBox_OP_WIN_SIZE";
      this.textBox_OP_WIN_SIZE.ReadOnly = true;
      this.textBox_OP_WIN_SIZE.Size = new global::System.Drawing.Size(71, 19);
      this.textBox_OP_WIN_SIZE.TabIndex = 6;
      this.textBox_OP_WIN_SIZE.TabStop = false;
      // 
      // label_GPS_OP_MODE
      // 
      this.label_GPS_OP_MODE.AutoSize = true;
      this.label_GPS_OP_MODE.Location = new global::System.Drawing.Point(217, 118);
      this.label_GPS_OP_MODE.Name = "label_GPS_OP_MODE";
      this.label_GPS_OP_MODE.Size = new global::System.Drawing.Size(66, 12);
      this.label_GPS_OP_MODE.TabIndex = 2;
      this.label_GPS_OP_MODE.Text = "GpsOpMode";
      // 
      // textBox_GPS_OP_MODE
      // 
      this.textBox_GPS_OP_MODE.BackColor = global::System.Drawing.Color.WhiteSmoke;
      this.textBox_GPS_OP_MODE.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.textBox_GPS_OP_MODE.Location = new global::System.Drawing.Point(289, 115);
      this.textBox_GPS_OP_MODE.Name = "textBox_GPS_OP_MODE";
      this.textBox_GPS_OP_MODE.ReadOnly = true;
      this.textBox_GPS_OP_MODE.Size = new global::System.Drawing.Size(168, 19);
      this.textBox_GPS_OP_MODE.TabIndex = 6;
      this.textBox_GPS_OP_MODE.TabStop = false;
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_SERIAL,
            this.toolStripStatusLabel_ERROR});
      this.statusStrip.Location = new global::System.Drawing.Point(0, 719);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new global::System.Drawing.Size(534, 22);
      this.statusStrip.TabIndex = 7;
      this.statusStrip.Text = "COM2";
      // 
      // toolStripStatusLabel_SERIAL
      // 
      this.toolStripStatusLabel_SERIAL.Name = "toolStripStatusLabel_SERIAL";
      this.toolStripStatusLabel_SERIAL.Size = new global::System.Drawing.Size(0, 17);
      // 
      // toolStripStatusLabel_ERROR
      // 
      this.toolStripStatusLabel_ERROR.ForeColor = global::System.Drawing.Color.Red;
      this.toolStripStatusLabel_ERROR.Name = "toolStripStatusLabel_ERROR";
      this.toolStripStatusLabel_ERROR.Size = new global::System.Drawing.Size(0, 17);
      // 
      // checkBox_ENBALE_TEXT_BOX
      // 
      this.checkBox_ENBALE_TEXT_BOX.AutoSize = true;
      this.checkBox_ENBALE_TEXT_BOX.Checked = true;
      this.checkBox_ENBALE_TEXT_BOX.CheckState = global::System.Windows.Forms.CheckState.Checked;
      this.checkBox_ENBALE_TEXT_BOX.Location = new global::System.Drawing.Point(433, 5);
      this.checkBox_ENBALE_TEXT_BOX.Name = "checkBox_ENBALE_TEXT_BOX";
      this.checkBox_ENBALE_TEXT_BOX.Size = new global::System.Drawing.Size(101, 16);
      this.checkBox_ENBALE_TEXT_BOX.TabIndex = 8;
      this.checkBox_ENBALE_TEXT_BOX.Text = "EnableTextBox";
      this.checkBox_ENBALE_TEXT_BOX.UseVisualStyleBackColor = true;
      // 
      // checkBox_ENABLE_DETECT_ERROR
      // 
      this.checkBox_ENABLE_DETECT_ERROR.AutoSize = true;
      this.checkBox_ENABLE_DETECT_ERROR.Location = new global::System.Drawing.Point(341, 697);
      this.checkBox_ENABLE_DETECT_ERROR.Name = "checkBox_ENABLE_DETECT_ERROR";
      this.checkBox_ENABLE_DETECT_ERROR.Size = new global::System.Drawing.Size(103, 16);
      this.checkBox_ENABLE_DETECT_ERROR.TabIndex = 9;
      this.checkBox_ENABLE_DETECT_ERROR.Text = "DetectState|Err";
      this.checkBox_ENABLE_DETECT_ERROR.UseVisualStyleBackColor = true;
      // 
      // richTextBox_LOG
      // 
      this.richTextBox_LOG.HideSelection = false;
      this.richTextBox_LOG.Location = new global::System.Drawing.Point(12, 140);
      this.richTextBox_LOG.Name = "richTextBox_LOG";
      this.richTextBox_LOG.ReadOnly = true;
      this.richTextBox_LOG.Size = new global::System.Drawing.Size(510, 491);
      this.richTextBox_LOG.TabIndex = 10;
      this.richTextBox_LOG.Text = "";
      this.richTextBox_LOG.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.richTextBox_LOG_MouseUp);
      this.richTextBox_LOG.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.richTextBox_LOG_MouseDown);
      // 
      // FormTerminalAddPort
      // 
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new global::System.Drawing.Size(534, 741);
      this.Controls.Add(this.richTextBox_LOG);
      this.Controls.Add(this.checkBox_ENABLE_DETECT_ERROR);
      this.Controls.Add(this.checkBox_ENBALE_TEXT_BOX);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.textBox_VEL_ACC);
      this.Controls.Add(this.textBox_OP_WIN_SIZE);
      this.Controls.Add(this.textBox_FIX_INTERVAL);
      this.Controls.Add(this.textBox_GPS_OP_MODE);
      this.Controls.Add(this.textBox_PROFILE);
      this.Controls.Add(this.textBox_POS_ACC);
      this.Controls.Add(this.textBox_GPS_TIME);
      this.Controls.Add(this.label_IDL_FAULT);
      this.Controls.Add(this.label_MESSAGE_SEND_ERROR);
      this.Controls.Add(this.label_HWD_FAULT);
      this.Controls.Add(this.label_MON_FAULT);
      this.Controls.Add(this.label_MEMORY_ALLOCATION_ERROR);
      this.Controls.Add(this.label_GPS_FAULT);
      this.Controls.Add(this.label_IOP_FAULT);
      this.Controls.Add(this.label_BLOCK_SIZE_ERROR);
      this.Controls.Add(this.label_OVERLAPPED_NUM);
      this.Controls.Add(this.label_OSAL_FAULT);
      this.Controls.Add(this.label_MSC_FAULT);
      this.Controls.Add(this.label_OVERLAPPED);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.label21);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label20);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.label19);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.button_LOG);
      this.Controls.Add(this.label_VEL_ACC);
      this.Controls.Add(this.label_OP_WIN_SIZE);
      this.Controls.Add(this.button_CONNECT);
      this.Controls.Add(this.label_FIX_INTERVAL);
      this.Controls.Add(this.label_GPS_OP_MODE);
      this.Controls.Add(this.label_POS_ACC);
      this.Controls.Add(this.label_PROFILE);
      this.Controls.Add(this.label_GPS_TIME);
      this.Controls.Add(this.label_COMMAND);
      this.Controls.Add(this.comboBox_COMMAND);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.MaximizeBox = false;
      this.MaximumSize = new global::System.Drawing.Size(550, 780);
      this.MinimumSize = new global::System.Drawing.Size(550, 540);
      this.Name = "FormTerminalAddPort";
      this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Debug Terminal";
      this.Load += new global::System.EventHandler(this.FormTerminalAddPort_Load);
      this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FormTerminalAddPort_FormClosing);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Restores the saved port settings and, if the port was open when the form last closed,
    /// reconnects it.
    /// </summary>
    private void FormTerminalAddPort_Load(object sender, System.EventArgs e)
    {
      this.button_LOG.Text = START_LOG_TEXT;

      this.formPort.LoadSetting(mainForm.settingFile);

      if (SerialPort.GetPortNames().Length != 0)
      {
        // Setup runs only when at least one port name exists. The settings are then reloaded and
        // applied again below, so SetPort runs whether or not a port was found.
        this.formPort.Setup(this.serialPort);
        this.formPort.SetPort(this.serialPort);
      }

      this.formPort.LoadSetting(mainForm.settingFile);
      this.formPort.SetPort(this.serialPort);

      bool bIsConnect;
      // A missing key defaults to "false", and an unparsable value leaves the port closed. The
      // click handler ignores its arguments, so nulls are passed.
      if (bool.TryParse(mainForm.settingFile.GetValue(SECTION_NAME, CONNECT_STATE, "false"), out bIsConnect))
      {
        if (bIsConnect)
        {
          this.button_CONNECT_Click(null, null);
        }
      }
    }

    /// <summary>
    /// Saves the open state before closing the port so the next Load can reopen it, then closes
    /// both logs and removes this window from the main form.
    /// </summary>
    private void FormTerminalAddPort_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      mainForm.settingFile.SetValue(SECTION_NAME, CONNECT_STATE, this.serialPort.IsOpen.ToString());

      if (this.serialPort.IsOpen)
      {
        this.serialPort.Close();
      }

      CloseLog();
      mainForm.CloseChildForm(this);
    }

    /// <summary>
    /// With debug true, prepares the debug log; otherwise prepares the normal log and switches the
    /// button and filename bar to the logging state. When bAdd is true, only the name is stored and
    /// any existing writer is kept.
    /// </summary>
    public void CreateLog(string fileName, bool bAdd, bool debug)
    {
      if (debug == true)
      {
        this.DebugLogFilename = fileName;
        if (bAdd == false)
        {
          this.DebugSwLogfile = new StreamWriter(DebugLogFilename, false);
        }
      }
      else
      {
        this.logFilename = fileName;
        if (bAdd == false)
        {
          this.swLogfile = new StreamWriter(logFilename, false);
        }
        updateButton(this.button_LOG, STOP_LOG_TEXT);
        UpdateFilenameBar(fileName);
      }

      // Goes only to the chosen writer. If bAdd was true and no writer was open, nothing is
      // written.
      WriteLog("Start Macro(debug).", debug);
    }

    /// <summary>
    /// A null flag writes to both logs, true to the debug log only, and false to the normal log
    /// only. A log without an open writer is silently skipped.
    /// </summary>
    public void WriteLog(string cmd, bool? debug)
    {
      if (debug == null)
      {
        if (this.swLogfile != null)
        {
          this.swLogfile.WriteLine(cmd);
        }
        if (this.DebugSwLogfile != null)
        {
          this.DebugSwLogfile.WriteLine(cmd);
        }
      }
      else if (debug == true)
      {
        if (this.DebugSwLogfile != null)
        {
          this.DebugSwLogfile.WriteLine(cmd);
        }

      }
      else if (debug == false)
      {
        if (this.swLogfile != null)
        {
          this.swLogfile.WriteLine(cmd);
        }
      }
    }

    /// <summary>
    /// Follows the same null/true/false selection as WriteLog. Only the paths that close the normal
    /// log reset the filename bar and button text. Each writer is flushed, closed and set to null,
    /// so closing twice is harmless.
    /// </summary>
    public void CloseLog(bool? debug = null)
    {
      if (debug == null)
      {
        DebugLogFilename = null;
        if (DebugSwLogfile != null)
        {
          DebugSwLogfile.Flush();
          DebugSwLogfile.Close();
          DebugSwLogfile = null;
        }

        logFilename = null;
        if (this.swLogfile != null)
        {
          this.swLogfile.Flush();
          this.swLogfile.Close();
          this.swLogfile = null;
        }
        UpdateFilenameBar("");
        updateButton(this.button_LOG, START_LOG_TEXT);
      }
      else if (debug == true)
      {
        DebugLogFilename = null;
        if (DebugSwLogfile != null)
        {
          DebugSwLogfile.Flush();
          DebugSwLogfile.Close();
          DebugSwLogfile = null;
        }
      }
      else if (debug == false)
      {
        logFilename = null;
        if (this.swLogfile != null)
        {
          this.swLogfile.Flush();
          this.swLogfile.Close();
          this.swLogfile = null;
        }
        UpdateFilenameBar("");
        updateButton(this.button_LOG, START_LOG_TEXT);
      }
    }

    /// <summary>
    /// From a non-UI thread, queues the change on the UI thread and waits up to Form1.PORT_TIMEOUT
    /// for it. The wait result is ignored, so on timeout the caller continues while the update is
    /// still pending.
    /// </summary>
    private void updateButton(Button button, string text)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new Action<Button, string>(updateButton), button, text).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
      }
      else
      {
        button.Text = text;
      }
    }

    private void UpdateErrorBar(string line)
    {
      if (this.InvokeRequired)
      {
        // Same marshalling as updateButton but bounded by Form1.FORM_TIMEOUT.
        this.BeginInvoke(new Action<string>(UpdateErrorBar), line).AsyncWaitHandle.WaitOne(Form1.FORM_TIMEOUT);
      }
      else
      {
        this.toolStripStatusLabel_ERROR.Text = line;
      }
    }
    
    /// <summary>
    /// Invoke blocks the calling thread until the UI thread has run this. The command is added to
    /// history even when the port is closed, and is then sent only if it is open, followed by the
    /// port's line terminator.
    /// </summary>
    public void SendCmd(string cmd)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<string>(SendCmd), cmd);
        return;
      }

      AppendHistory(this.comboBox_COMMAND, cmd);
      if (this.serialPort.IsOpen == true)
      {
        this.serialPort.WriteLine(cmd);
      }
    }


    private void comboBox_COMMAND_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter sends the text, and AppendHistory then clears the box. An empty box sends nothing.
      if (e.KeyChar == '\r' && this.comboBox_COMMAND.Text.Length > 0)
      {
        SendCmd(this.comboBox_COMMAND.Text);
      }
    }


    /// <summary>
    /// Toggles the connection, choosing by the port's current open state.
    /// </summary>
    private void button_CONNECT_Click(object sender, System.EventArgs e)
    {
      if (this.serialPort.IsOpen)
      {
        DisconnectPort();
      }
      else
      {
        ConnectPort();
      }
    }

    /// <summary>
    /// Opens the port and hooks MonoSerial to this form's receive handler. If opening or hooking
    /// fails, it warns, closes the port and returns. On success it resets the error indicators and
    /// shows the port title.
    /// </summary>
    public void ConnectPort()
    {
      try
      {
        this.serialPort.Open();
        MonoSerial.RaiseDataReceived(this.serialPort, serialPort_DataReceived);
      }
      catch (Exception)
      {
        MessageBox.Show(this.formPort.GetPortName() + " is not available. Please choose other ports.", mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.serialPort.Close();
        return;
      }

      // When called from a non-UI thread, the UI is updated only while the main form still lists
      // this window.
      if (this.InvokeRequired)
      {
        if (mainForm.controlFormList.ContainsKey(FormTerminalAddPort.NAME))
        {
          this.Invoke(new MethodInvoker(() =>
          {
            this.button_CONNECT.Text = FormSerialPort.DISCONNECT;
            label2_Click_Common();
            button_Connect_Click_Common();
          }));
        }

      }
      else
      {
        this.button_CONNECT.Text = FormSerialPort.DISCONNECT;
        label2_Click_Common();
        button_Connect_Click_Common();
      }
    }

    /// <summary>
    /// Closes the port and restores the Connect caption. If called from another thread while this
    /// window isn't listed in controlFormList, nothing is done and the port stays open.
    /// </summary>
    public void DisconnectPort()
    {
      if (this.InvokeRequired)
      {
        if (mainForm.controlFormList.ContainsKey(FormTerminalAddPort.NAME))
        {
          this.Invoke(new MethodInvoker(() =>
          {
            this.button_CONNECT.Text = FormSerialPort.CONNECT;
            this.statusStrip.Items[0].Text = "";
            this.serialPort.Close();

          }));
        }

      }
      else
      {
        this.button_CONNECT.Text = FormSerialPort.CONNECT;
        this.statusStrip.Items[0].Text = "";
        this.serialPort.Close();
      }
     
    }

    private void button_Connect_Click_Common()
    {
      // The status bar's first item shows the title text from the settings dialog.
      this.statusStrip.Items[0].Text = this.formPort.GetTitle();
    }

    /// <summary>
    /// Acts as a toggle: stops the normal log if one is active, otherwise asks for a file and
    /// starts a new one.
    /// </summary>
    private void button_START_Click(object sender, System.EventArgs e)
    {
      if (logFilename != null)
      {
        CloseLog(false);
        return;
      }

      // Suggests a name built from the current local time in yyyyMMdd_HHmmss form. The dialog
      // allows names of files that don't exist yet.
      openFileDialog_LOG.FileName = "debug_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
      if (openFileDialog_LOG.ShowDialog(this) == DialogResult.OK)
      {
        if (File.Exists(openFileDialog_LOG.FileName))
        {
          if (MessageBox.Show("File already exists. Overwrite?", mainForm.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
          {
            return;
          }
        }

        // bAdd false creates the writer with append off, so an existing file that was confirmed
        // for overwrite is truncated.
        CreateLog(openFileDialog_LOG.FileName, false, false);
      }
    }

    /// <summary>
    /// Runs on the serial port's event thread. Any exception, including one from a port closed
    /// mid-read, ends this batch and its message is shown in the red status label.
    /// </summary>
    private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
    {
      try
      {
        SerialPort serialPort = sender as SerialPort;
        while (serialPort.BytesToRead > 0)
        {
          if (serialPort.IsOpen == false)
          {
            break;
          }


          // Takes a snapshot of the available byte count. The outer loop repeats while more bytes
          // arrive during processing.
          byte[] buffer = new byte[serialPort.BytesToRead];
          serialPort.Read(buffer, 0, buffer.Length);

          foreach (byte b in buffer)
          {
            // Each byte becomes one char with the same code value, so multi-byte encodings are not
            // decoded.
            recvBuffer = recvBuffer + (char)b;

            if (b == '\n')
            {
              // Strips every CR and LF, so "abc\r\n" is processed as "abc" and a bare "\n" as an
              // empty line.
              recvBuffer = recvBuffer.Replace("\r", "");
              recvBuffer = recvBuffer.Replace("\n", "");

              WriteLog(recvBuffer, null);
              UpdateTextBox(recvBuffer);

              recvBuffer = "";
            }
          }
        }
      }
      catch (Exception exp)
      {
        UpdateErrorBar(exp.Message);
      }
    }


    /// <summary>
    /// From a worker thread, marshals the line to the UI thread and waits up to Form1.PORT_TIMEOUT.
    /// On the UI thread, it displays and scans non-empty lines and counts every line.
    /// </summary>
    private void UpdateTextBox(string line)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new Action<string>(UpdateTextBox), line).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
      }
      else
      {
        this.LineData = line;
        if (line.Length > 0)
        {
          if (checkBox_ENBALE_TEXT_BOX.Checked == true)
          {
            FormTerminal.AppendText(richTextBox_LOG, line + Environment.NewLine, updateTextBox);
          }
        
          if (checkBox_ENABLE_DETECT_ERROR.Checked == true)
          {
            checkErrorMessage(line, this.count);
            backgroundWorker_DoWork_Common(line);
          }
        }
        // Incremented even for empty lines, so the spacing test in checkErrorMessage counts all
        // received lines.
        this.count++;
      }
    }

    /// <summary>
    /// Runs on the UI thread from UpdateTextBox, only when error detection is checked, and fills
    /// the status text boxes from recognised line contents.
    /// </summary>
    private void backgroundWorker_DoWork_Common(string line)
    {
      // A line starting with a year in brackets shows its first LENGTH_GPSTIME (27) characters, or
      // all of a shorter line.
      if (line.IndexOf("[20") == 0 || line.IndexOf("[19") == 0)
      {
        textBox_GPS_TIME.Text = line.Substring(0, Math.Min(LENGTH_GPSTIME, line.Length));
      }

      string sBuf;
      // For lines of at least 20 chars, compares the 10 chars after the first one with "FW
      // Version". On a match, FwVersion becomes " , SelnoVia " followed by the line minus its
      // first char, and the status bar title is refreshed.
      if (line.Length >= 20)
      {
        sBuf = line.Substring(1, 10);
        if (sBuf.Equals("FW Version") == true)
        {
          this.FwVersion = " , SelnoVia ";
          this.FwVersion = this.FwVersion.Insert(FwVersion.Length, line.Substring(1, line.Length - 1));
          button_Connect_Click_Common();
        }
      }

      // This is a single else-if chain, so only the first matching field is updated per line. For
      // example, a line containing both "profile = 1" and "PosAcc" updates only the profile box.
      if (line.IndexOf("profile = 0") >= 0)
      {
        this.textBox_PROFILE.Text = "CT";
      }
      else if (line.IndexOf("profile = 1") >= 0)
      {
        this.textBox_PROFILE.Text = "LPCT";
      }
      else if (line.IndexOf("profile = 2") >= 0)
      {
        this.textBox_PROFILE.Text = "KEEP_TRACK";
      }
      else if (line.IndexOf("profile = 3") >= 0)
      {
        this.textBox_PROFILE.Text = "TRACK_BGIT";
      }
      else if (line.IndexOf("profile = 4") >= 0)
      {
        this.textBox_PROFILE.Text = "TRACK_HAIT";
      }

      else if (line.IndexOf("FixInterval") >= 0)
      {
        // Skips the 11 chars of "FixInterval" and takes everything from the first digit to the end
        // of the line. For example, "FixInterval = 1000 ms" shows "1000 ms". With no digit, the
        // box is left unchanged.
        for (int i = line.IndexOf("FixInterval") + 11; i < line.Length; i++)
        {
          if (line[i] >= '0' && line[i] <= '9')
          {
            sBuf = line.Substring(i, line.Length - i);
            this.textBox_FIX_INTERVAL.Text = sBuf;
            break;
          }
        }
      }

      else if (line.IndexOf("Requested OpWinSize") >= 0)
      {
        int len = 0;
        int pos = 0;
        int i;
        // Scans from absolute index LENGTH_WIN (19) up to the first comma. It records the last '='
        // seen and counts digits, 'm' and 's'; other chars are skipped. For "Requested
        // OpWinSize=10ms,", the '=' is at 19 and the count is 4, giving "10ms". If no '=' is seen,
        // pos stays 0 and the copy starts at index 1.
        for (i = LENGTH_WIN; i < line.Length; i++)
        {
          if (line[i] == '=')
          {
            pos = i;
            continue;
          }
          if ((line[i] >= '0' && line[i] <= '9') || (line[i] == 'm' || line[i] == 's'))
          {
            len++;
            continue;
          }
          if (line[i] == ',')
          {
            break;
          }
        }
        sBuf = line.Substring(pos + 1, len);
        this.textBox_OP_WIN_SIZE.Text = sBuf;
      }

      else if (line.IndexOf("PosAcc") >= 0)
      {
        // Shows the single char at offset LENGTH_ACC - 1 (7) from the start of "PosAcc", e.g. "3"
        // for "PosAcc=3". A line ending before that offset throws.
        this.textBox_POS_ACC.Text = line.Substring(line.IndexOf("PosAcc") + LENGTH_ACC - 1, 1);
      }

      else if (line.IndexOf("VelAcc") >= 0)
      {
        // Same single-char extraction as for PosAcc, at offset 7 from "VelAcc".
        this.textBox_VEL_ACC.Text = line.Substring(line.IndexOf("VelAcc") + LENGTH_ACC - 1, 1);
      }

      else if (line.IndexOf("GpsOpMode") >= 0)
      {
        // LENGTH_GPSMODE (9) is the length of "GpsOpMode". The value is the run of digits after
        // it; any text after them is not part of it.
        for (int i = line.IndexOf("GpsOpMode") + LENGTH_GPSMODE; i < line.Length; i++)
        {
          if (line[i] >= '0' && line[i] <= '9')
          {
            int end = i;
            while (end < line.Length && line[end] >= '0' && line[end] <= '9')
            {
              end++;
            }
            sBuf = line.Substring(i, end - i);
            // Numbers 0 to 26 map to mode names, and any other number shows "Error". Only the
            // first digit run after the keyword is used, because the outer loop breaks after it.
            switch (Convert.ToInt32(sBuf))
            {
              case 0:
                sBuf = "TRACK_POS";
                break;
              case 1:
                sBuf = "TRACK";
                break;
              case 2:
                sBuf = "POS";
                break;
              case 3:
                sBuf = "INTERPOLATION";
                break;
              case 4:
                sBuf = "SLEEP";
                break;
              case 5:
                sBuf = "NP_ACQ";
                break;
              case 6:
                sBuf = "LP_ACQ";
                break;
              case 7:
                sBuf = "ATP";
                break;
              case 8:
                sBuf = "RESET_ACQ";
                break;
              case 9:
                sBuf = "TRACK_GOOD";
                break;
              case 10:
                sBuf = "TRACK_MID";
                break;
              case 11:
                sBuf = "TRACK_BAD";
                break;
              case 12:
                sBuf = "TRACK_FAILURE";
                break;
              case 13:
                sBuf = "ACQ_GOOD";
                break;
              case 14:
                sBuf = "ACQ_MID";
                break;
              case 15:
                sBuf = "ACQ_BAD";
                break;
              case 16:
                sBuf = "ACQ_FAILURE";
                break;
              case 17:
                sBuf = "UPDATING_EPHEMERIS";
                break;
              case 18:
                sBuf = "UPDATING_ALMANAC";
                break;
              case 19:
                sBuf = "UPDATED_EPHEMERIS";
                break;
              case 20:
                sBuf = "UPDATED_ALMANAC";
                break;
              case 21:
                sBuf = "ABORTED_EPHEMERIS";
                break;
              case 22:
                sBuf = "ABORTED_ALMANAC";
                break;
              case 23:
                sBuf = "ACQ_TRACK_POS";
                break;
              case 24:
                sBuf = "ACQ";
                break;
              case 25:
                sBuf = "ACQ_POS";
                break;
              case 26:
                sBuf = "ACQ_TRACK";
                break;
              default:
                sBuf = "Error";
                break;
            }
            this.textBox_GPS_OP_MODE.Text = sBuf;
            break;
          }
        }

      }
    }

    /// <summary>
    /// Markers stay lit until label2_Click_Common resets them. The prefixed checks require the
    /// marker at index 0, and the earliest matching branch wins.
    /// </summary>
    private void checkErrorMessage(String line, long count)
    {
      if (line.IndexOf("OL ") == 0)
      {
        // An overlap is counted only when more than 12 lines have passed since the last counted
        // one. With CountCopy 0, an "OL " line at count 5 lights the label but leaves NumOL at 0,
        // while one at count 13 makes it 1.
        if ((count - this.CountCopy) > 12)
        {
          this.CountCopy = count;
          this.NumOL++;
        }
        this.label_OVERLAPPED_NUM.Text = this.NumOL.ToString();
        this.label_OVERLAPPED.Text = "Detected!";
        this.label_OVERLAPPED.BackColor = Color.Orange;
      }
      else if (line.IndexOf("[MSG]Block") == 0)
      {
        this.label_BLOCK_SIZE_ERROR.Text = "Detected!";
        this.label_BLOCK_SIZE_ERROR.BackColor = Color.Orange;

      }
      else if (line.IndexOf("[MSG]Memory") == 0)
      {
        this.label_MEMORY_ALLOCATION_ERROR.Text = "Detected!";
        this.label_MEMORY_ALLOCATION_ERROR.BackColor = Color.Orange;

      }
      else if (line.IndexOf("[MSG]Message") == 0)
      {
        this.label_MESSAGE_SEND_ERROR.Text = "Detected!";
        this.label_MESSAGE_SEND_ERROR.BackColor = Color.Orange;
      }
      else if (line.Length > 18)
      {

        // Fault names are searched anywhere in lines longer than 18 chars. Only the first name in
        // this order is marked for a given line.
        if (line.IndexOf("MSC_FAULT") >= 0)
        {
          this.label_MSC_FAULT.Text = "Detected!";
          this.label_MSC_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("IOP_FAULT") >= 0)
        {
          this.label_IOP_FAULT.Text = "Detected!";
          this.label_IOP_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("MON_FAULT") >= 0)
        {
          this.label_MON_FAULT.Text = "Detected!";
          this.label_MON_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("IDL_FAULT") >= 0)
        {
          this.label_IDL_FAULT.Text = "Detected!";
          this.label_IDL_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("OSALFAULT") >= 0)
        {
          this.label_OSAL_FAULT.Text = "Detected!";
          this.label_OSAL_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("GPS_FAULT") >= 0)
        {
          this.label_GPS_FAULT.Text = "Detected!";
          this.label_GPS_FAULT.BackColor = Color.Orange;
        }
        else if (line.IndexOf("HWD_FAULT") >= 0)
        {
          this.label_HWD_FAULT.Text = "Detected!";
          this.label_HWD_FAULT.BackColor = Color.Orange;
        }
      }
    }

    /// <summary>
    /// Opens the settings dialog. On OK it closes any open port, saves and applies the new
    /// settings, and reconnects if the dialog asks for it. A failure while saving or applying is
    /// reported rather than thrown.
    /// </summary>
    private void serialPortSToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      this.formPort.Setup(this.serialPort);
      if (this.formPort.DialogOK())
      {
        if (this.serialPort.IsOpen)
        {
          DisconnectPort();
        }


        try
        {
          this.formPort.SaveSetting(mainForm.settingFile);
          this.formPort.SetPort(this.serialPort);

          if (this.formPort.IsReconnect == true)
          {
            ConnectPort();
          }
        }
        catch (Exception exception)
        {
          MessageBox.Show("Setting Error." + exception.Message, mainForm.ProductName,
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void label2_Click(object sender, EventArgs e)
    {
      // Attached to the "Overlapped" label and every fault-name label, so clicking any of them
      // clears all indicators.
      label2_Click_Common();
    }

    /// <summary>
    /// Resets the overlap counters and returns every indicator to "none" with its default colour.
    /// ConnectPort also calls it so that each new connection starts clean.
    /// </summary>
    private void label2_Click_Common()
    {
      this.NumOL = 0;
      this.CountCopy = 0;
      this.label_OVERLAPPED.Text = "none";
      this.label_BLOCK_SIZE_ERROR.Text = "none";
      this.label_MEMORY_ALLOCATION_ERROR.Text = "none";
      this.label_MESSAGE_SEND_ERROR.Text = "none";
      this.label_MSC_FAULT.Text = "none";
      this.label_IOP_FAULT.Text = "none";
      this.label_MON_FAULT.Text = "none";
      this.label_IDL_FAULT.Text = "none";
      this.label_OSAL_FAULT.Text = "none";
      this.label_GPS_FAULT.Text = "none";
      this.label_HWD_FAULT.Text = "none";
      this.label_OVERLAPPED_NUM.Text = "0";
      this.label_OVERLAPPED.BackColor = SystemColors.InactiveCaptionText;
      this.label_BLOCK_SIZE_ERROR.BackColor = SystemColors.InactiveCaptionText;
      this.label_MEMORY_ALLOCATION_ERROR.BackColor = SystemColors.InactiveCaptionText;
      this.label_MESSAGE_SEND_ERROR.BackColor = SystemColors.InactiveCaptionText;
      this.label_MSC_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_IOP_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_MON_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_IDL_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_OSAL_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_GPS_FAULT.BackColor = SystemColors.InactiveCaptionText;
      this.label_HWD_FAULT.BackColor = SystemColors.InactiveCaptionText;
    }

    /// <summary>
    /// Inserts the newest command at the top and drops the oldest entry once there are more than
    /// NUM_SAT (12) items. Duplicates are kept, and the edit text is then cleared.
    /// </summary>
    public static void AppendHistory(ComboBox comboBox, string cmd)
    {
      comboBox.Items.Insert(0, cmd);
      if (comboBox.Items.Count > NUM_SAT)
      {
        comboBox.Items.RemoveAt(comboBox.Items.Count - 1);
      }

      comboBox.Text = "";
    }

    /// <summary>
    /// Lets other forms turn display of received lines on or off from any thread. Lines are still
    /// logged and counted either way.
    /// </summary>
    public void EnableTextBox(bool isEnable)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new Action<bool>(EnableTextBox), isEnable).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
      }
      else
      {
        checkBox_ENBALE_TEXT_BOX.Checked = isEnable;
      }
    }

    /// <summary>
    /// Shows the normal log's path in the menu bar; an empty string clears it. Cross-thread calls
    /// wait up to Form1.PORT_TIMEOUT.
    /// </summary>
    public void UpdateFilenameBar(string line)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new Action<string>(UpdateFilenameBar), line).AsyncWaitHandle.WaitOne(Form1.PORT_TIMEOUT);
      }
      else
      {
        this.toolStripTextBox_FILENAME.Text = line;
      }
    }

    /// <summary>
    /// Held false from mouse down until mouse up on the log box, for as long as the button is
    /// pressed.
    /// </summary>
    private void richTextBox_LOG_MouseDown(object sender, MouseEventArgs e)
    {
      this.updateTextBox = false;
    }

    private void richTextBox_LOG_MouseUp(object sender, MouseEventArgs e)
    {
      this.updateTextBox = true;
    }
  }
}
