/*
 * Shows a read-only, scrollable reference of the functions callable from Lua, with the text taken
 * from the application resources each time the form loads.
 */
using System;
using System.Windows.Forms;

namespace GNSS_Monitor
{
    /// <summary>
    /// LUAから呼べる関数リファレンスを表示するためのフォーム
    /// </summary>
    public partial class FormLuaReference : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLuaReference()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームを開いた際に実行されるイベントハンドラ
        /// </summary>
        private void FormLuaReference_Load(object sender, EventArgs e)
        {
            textBox_FUNCTION_REFERENCE.Text = Properties.Resources.LuaReference;
            // Clears any selection so the text does not open highlighted.
            textBox_FUNCTION_REFERENCE.DeselectAll();
        }
    }
}
