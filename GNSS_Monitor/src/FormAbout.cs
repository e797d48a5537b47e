using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;           // for ResourceManager
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace GNSS_Monitor
{
    /// <summary>
    /// Dialog that gathers its text once, at construction; nothing is refreshed while it stays
    /// open.
    /// </summary>
    public class FormAbout : Form
    {
        /// <summary>
        /// Field order and the eight 32-bit widths must match the structure GlobalMemoryStatus fills,
        /// since it is marshalled field by field in declaration order.
        /// </summary>
        public struct tagMEMORYSTATUS
        {
          public int dwLength;
          public int dwMemoryLoad;
          /// <summary>
          /// The size fields hold byte counts as unsigned 32-bit values, which ApplyMemoryInfo
          /// converts to megabytes.
          /// </summary>
          public uint dwTotalPhys;
          public uint dwAvailPhys;
          public uint dwTotalPageFile;
          public uint dwAvailPageFile;
          public uint dwTotalVirtual;
          public uint dwAvailVirtual;
        }

        private Form1 m_cParentForm;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: fixed pixel sizes with autoscaling off. The label texts set here are
        /// placeholders that the constructor and ApplyMySelfVersion overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGuiName = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelComponentVersion = new System.Windows.Forms.Label();
            this.textBoxComponentInfo = new System.Windows.Forms.TextBox();
            this.buttonAboutExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGuiName
            // 
            this.labelGuiName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGuiName.Location = new System.Drawing.Point(12, 6);
            this.labelGuiName.Name = "labelGuiName";
            this.labelGuiName.Size = new System.Drawing.Size(573, 25);
            this.labelGuiName.TabIndex = 1;
            this.labelGuiName.Text = "GNSS Monitor Release ?.??";
            // 
            // labelCopyright
            // 
            this.labelCopyright.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCopyright.Location = new System.Drawing.Point(187, 31);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(398, 15);
            this.labelCopyright.TabIndex = 2;
            this.labelCopyright.Text = "(C) Copyright 2009 - 2011 Example Corp.";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCopyright.UseMnemonic = false;
            // 
            // labelComponentVersion
            // 
            this.labelComponentVersion.AutoSize = true;
            this.labelComponentVersion.Location = new System.Drawing.Point(13, 44);
            this.labelComponentVersion.Name = "labelComponentVersion";
            this.labelComponentVersion.Size = new System.Drawing.Size(125, 12);
            this.labelComponentVersion.TabIndex = 3;
            this.labelComponentVersion.Text = "Component information.";
            // 
            // textBoxComponentInfo
            // 
            this.textBoxComponentInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxComponentInfo.Location = new System.Drawing.Point(12, 59);
            this.textBoxComponentInfo.Multiline = true;
            this.textBoxComponentInfo.Name = "textBoxComponentInfo";
            this.textBoxComponentInfo.ReadOnly = true;
            this.textBoxComponentInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComponentInfo.Size = new System.Drawing.Size(573, 280);
            this.textBoxComponentInfo.TabIndex = 4;
            // 
            // buttonAboutExit
            // 
            this.buttonAboutExit.Location = new System.Drawing.Point(510, 351);
            this.buttonAboutExit.Name = "buttonAboutExit";
            this.buttonAboutExit.Size = new System.Drawing.Size(75, 23);
            this.buttonAboutExit.TabIndex = 5;
            this.buttonAboutExit.Text = "Exit(&X)";
            this.buttonAboutExit.UseVisualStyleBackColor = true;
            this.buttonAboutExit.Click += new System.EventHandler(this.buttonAboutExit_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(597, 383);
            this.Controls.Add(this.buttonAboutExit);
            this.Controls.Add(this.textBoxComponentInfo);
            this.Controls.Add(this.labelComponentVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelGuiName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About GNSS Monitor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label labelGuiName;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelComponentVersion;
        private System.Windows.Forms.TextBox textBoxComponentInfo;
        private System.Windows.Forms.Button buttonAboutExit;

        public FormAbout(object obj)
        {
            try
            {
                // The cast throws if obj is not a Form1, and the catch below turns that into an
                // ApplicationException.
                m_cParentForm = (Form1)obj;
                InitializeComponent();

                ResourceManager cResources = Properties.Resources.ResourceManager; // Get resource
                // The resource key is "GNSS_Monitor" followed by Form1.EXTENSION_NAME.
                Icon = (Icon)cResources.GetObject(string.Format("GNSS_Monitor{0}", Form1.EXTENSION_NAME)); // Apply icon to this screen

                this.Text = "About " + Application.ProductName;
                // The end year comes from the clock each time the dialog is built.
                labelCopyright.Text = "(C) Copyright 2012 - " + DateTime.Now.Year.ToString() + " Example Corp.";

                // Assignment rather than append clears any earlier text. Every later entry begins
                // with "\r\n", so each one starts on its own line under this header.
                textBoxComponentInfo.Text = "==== GUI Version ====";
                ApplyMySelfVersion();
                textBoxComponentInfo.Text += "\r\n\r\n==== DLL Component Version ====";
                ApplyPosLogNmeaConverterVersion();
                ApplyNmeaParserVersion();
                textBoxComponentInfo.Text += "\r\n\r\n==== System Information ====";
                ApplyDotNetRuntimeOptimizationServiceVersion();
                textBoxComponentInfo.Text += "\r\n\r\n==== PC Environment ====";
                ApplyCPUTechnology();
                ApplyMemoryInfo();

                // Putting the caret at position 0 makes the multiline box show its first line, not
                // the end of the appended text.
                textBoxComponentInfo.Select( 0, 0 );    // Change display position of string in the TextBox

            } catch (Exception e) {
                // Only the inner message is carried over, prefixed with the method name, so the
                // trace names where the failure came from.
                throw new System.ApplicationException("FormAbout::FormAbout : " + e.Message);
            }
        }

        /// Since the version of dll or exe with a nested developed file has no meaning,
        /// it is made to display the version of the product.
        /// Version of product is assumed to obtain from AssemblyInfo of exe.
        /// reference: https://msdn.microsoft.com/ja-jp/library/cc713443.aspx
        private void ApplyMySelfVersion()
        {
            try
            {
                // Get own version of assembly
                Version myVer = Assembly.GetExecutingAssembly().GetName().Version;
                labelGuiName.Text = "GNSS Monitor  Release " + myVer;   // Title of form
                string strVersion = "\r\nGNSS Monitor\t\t\tRelease " + myVer;
                textBoxComponentInfo.Text += strVersion;


            } catch (Exception e) {
                throw new System.ApplicationException("FormAbout::ApplyMySelfVersion : " + e.Message);
            }
        }

        // Apply PosLogNmeaConverter version in the FormAbout screen
        private void ApplyPosLogNmeaConverterVersion()
        {
            try
            {
                // Retrieve the current directory.
                string strVersion = "--.--.--.--";
                // The DLL is looked for in the process's current working directory. If it is not
                // there, the placeholder "--.--.--.--" is shown in place of a version.
                string strRootPath = Directory.GetCurrentDirectory();
                string dllVersionPath = strRootPath + "\\PosLogNmeaConverter_x86.dll";
                if (  File.Exists( dllVersionPath )) {
                    strVersion = FileVersionInfo.GetVersionInfo(dllVersionPath).FileVersion;
                }

                // Tabs line up the version column. The number of tabs depends on the length of the
                // name in front of them.
                string strDisp = "\r\nPosLogNmeaConverter_x86.dll\t\tRelease " + strVersion;
                textBoxComponentInfo.Text += strDisp;
            } catch (Exception e) {
                throw new System.ApplicationException("FormAbout::ApplyPosLogNmeaConverterVersion : " + e.Message);
            }
        }


        // Apply NmeaParser version in the FormAbout screen
        private void ApplyNmeaParserVersion()
        {
            try
            {
                // Retrieve the current directory.
                string strVersion = "--.--.--.--";
                // Same lookup as ApplyPosLogNmeaConverterVersion, against the current working
                // directory, with the same placeholder when the file is absent.
                string strRootPath = Directory.GetCurrentDirectory();
                string dllVersionPath = strRootPath + "\\NMEA_Parser.dll";
                if (  File.Exists( dllVersionPath )) {
                    strVersion = FileVersionInfo.GetVersionInfo(dllVersionPath).FileVersion;
                }

                string strDisp = "\r\nNmeaParser.dll\t\t\tRelease " + strVersion;
                textBoxComponentInfo.Text += strDisp;
            } catch (Exception e) {
                throw new System.ApplicationException("FormAbout::ApplyNmeaParserVersion : " + e.Message);
            }
        }

        // Apply .NetRuntimeOptimizationService version in the FormAbout screen
        private void ApplyDotNetRuntimeOptimizationServiceVersion()
        {
            try
            {
                // The CLR version string, e.g. "v4.0.30319", is shown after a fixed label.
                string strVersion  = System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion();

                string strDisp = "\r\n" + ".NET Runtime Optimization Service\t " + strVersion;
                textBoxComponentInfo.Text += strDisp;
            } catch (Exception e) {
                throw new System.ApplicationException("FormAbout::ApplyDotNetRuntimeOptimizationServiceVersion : " + e.Message);
            }
        }


        // Apply OS version
        private void ApplyOsVersion()
        {
            // Maps platform and Major.Minor to a name. For example, Win32NT 6.1 gives "Windows 7"
            // and Win32Windows 4.10 gives "Windows 98". A combination not listed leaves strVersion
            // empty, so only the label prints, while an unlisted platform prints "Unknown".
            try
            {
                string strVersion ="";
                OperatingSystem os = Environment.OSVersion;
                switch (os.Platform)
                {
                    case PlatformID.Win32Windows:
                        if (os.Version.Major>=4)
                            switch (os.Version.Minor)
                            {
                            case 0:
                                strVersion = "Windows 95";
                                break;
                            case 10:
                                strVersion = "Windows 98";
                                break;
                            case 90:
                                strVersion = "Windows Me";
                                break;
                            }
                        break;
                    case PlatformID.Win32NT:
                        switch (os.Version.Major)
                        {
                        case 3:
                            switch (os.Version.Minor)
                            {
                            case 0:
                                strVersion = "Windows NT 3";
                                break;
                            case 1:
                                strVersion = "Windows NT 3.1";
                                break;
                            case 5:
                                strVersion = "Windows NT 3.5";
                                break;
                            case 51:
                                strVersion = "Windows NT 3.51";
                                break;
                            }
                            break;
                        case 4:
                            if (os.Version.Minor == 0)
                                strVersion = "Windows NT 4.0";
                            break;
                        case 5:
                            if (os.Version.Minor == 0)
                                strVersion = "Windows 2000";
                            else if (os.Version.Minor == 1)
                                strVersion = "Windows XP";
                            break;
                        case 6:
                            if (os.Version.Minor == 0)
                                strVersion = "Windows Vista";
                            else if (os.Version.Minor == 1)
                                strVersion = "Windows 7";
                            else if (os.Version.Minor == 2)
                                strVersion = "Windows 8";
                            else if (os.Version.Minor == 3)
                                strVersion = "Windows 8.1";
                            break;
                        case 10:
                            if (os.Version.Minor == 0)
                                strVersion = "Windows 10";
                            break;
                        }
                        break;
                    case PlatformID.Win32S:
                        strVersion = "Win32s";
                        break;
                    default:
                        strVersion = "Unknown";
                        break;
                }
                String strDisp = "\r\nOperationg system\t\t\t "  + strVersion;
                textBoxComponentInfo.Text += strDisp;

                // ServicePack is appended as a second line, even when it is an empty string.
                strVersion = Environment.OSVersion.ServicePack;         // Obtain service pack at the same time
                strDisp = "\r\nService Pack\t\t\t "  + strVersion;
                textBoxComponentInfo.Text += strDisp;

            } catch (Exception e) {
                throw new System.ApplicationException("FormAbout::ApplyOsVersion : " + e.Message);
            }

        }

        // Apply CPU information
        private void ApplyCPUTechnology()
        {
            // A blank line separates the CPU block from the header above it.
            textBoxComponentInfo.Text += "\r\n";

            // Processor 0 is the only one read, so the values shown are those of the first logical
            // processor.
            string key="HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0";
            RegistryKey regkey
               = Registry.LocalMachine.OpenSubKey(key);

            string strSource = regkey.GetValue("ProcessorNameString").ToString();
            // Trimming removes the padding spaces that the registry name string may carry.
            strSource = strSource.Trim();
            textBoxComponentInfo.Text += "Processor\t\t: "  + strSource + "\r\n";
            textBoxComponentInfo.Text += "Technology\t: "   + regkey.GetValue("Identifier") + "\r\n";
            // "~MHz" is the clock value that the registry stores for this processor.
            textBoxComponentInfo.Text += "Clock\t\t: "      + regkey.GetValue("~MHz") + " [MHz]\r\n";
            // Closing the key releases its registry handle once the three values are read.
            regkey.Close();
        }

        // Apply memory information
        private void ApplyMemoryInfo()
        {
            // A blank line separates the memory block from the CPU block.
            textBoxComponentInfo.Text += "\r\n";
            // Memory Information Aperture
            tagMEMORYSTATUS memsta;
            memsta = new tagMEMORYSTATUS();
            // API I use "GlobalMemoryStatus"
            memsta.dwLength = Marshal.SizeOf(memsta);
            // dwLength must be set to the marshalled size before the call. With eight 32-bit fields
            // this is 32 bytes.
            GlobalMemoryStatus(ref memsta);
            String data;

            // Amount of physical memory
            data = Convert.ToString((memsta.dwTotalPhys / 1024) / 1024);
            textBoxComponentInfo.Text += "Total     Physical Memory\t: " + data + " [MB]\r\n";
            // Available physical memory
            data = Convert.ToString( (memsta.dwAvailPhys / 1024) / 1024 );
            textBoxComponentInfo.Text += "Available Physical Memory\t: " + data + " [MB]\r\n";
            // Amount of virtual memory
            data = Convert.ToString((memsta.dwTotalVirtual / 1024) / 1024);
            textBoxComponentInfo.Text += "Total     Virtual Memory\t: " + data + " [MB]\r\n";
            // Free virtual memory
            data = Convert.ToString((memsta.dwAvailVirtual / 1024) / 1024);
            textBoxComponentInfo.Text += "Available Virtual Memory\t: " + data + " [MB]\r\n";
        }

        /// <summary>
        /// GlobalMemoryStatus returns nothing and fills the struct passed by reference, so the
        /// values are read from memsta after the call.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern void GlobalMemoryStatus(ref tagMEMORYSTATUS lpBuffer);

        /// <summary>
        /// Handler wired to the Exit button in InitializeComponent.
        /// </summary>
        private void buttonAboutExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing ends the dialog. Disposing it instead left the main window disabled under
                // Mono, which re-enables the other windows only when a dialog closes.
                this.Close();

            } catch (Exception ex) {
                throw new System.ApplicationException("FormAbout::buttonAboutExit_Click : " + ex.Message);
            }
        }
    }
}
