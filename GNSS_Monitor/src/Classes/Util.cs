/*
 * Small shared helpers. MovePlace copies an install-folder file into a target folder and keeps it
 * in step. The message-box wrappers use the main form's product name as the caption.
 * ListView_SetSortMark draws the sort arrow on a ListView column header through Win32 messages.
 * MovePlace swallows every error, so a failed copy goes unnoticed by the caller. The header
 * routine reads the column's format, changes only the two sort-arrow bits and writes it back, so
 * other format flags such as alignment or string display are kept.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace GNSS_Monitor.Classes
{
    public class Util
    {
        #region 定数

        private const int HDI_FORMAT = 4;                 //取得内容フラグ(フォーマット)
        private const int HDF_LEFT = 0;                   //左側に表示
        private const int HDF_STRING = 0x4000;            //文字列として扱う
        private const int HDF_SORTUP = 0x0400;            //昇順に表示
        private const int HDF_SORTDOWN = 0x0200;          //降順に表示
        private const int LVM_GETHEADER = 0x1000 + 31;    //ヘッダ情報取得
        private const int HDM_GETITEM = 0x1200 + 11;      //Get
        private const int HDM_SETITEM = 0x1200 + 12;      //Set

        #endregion
        #region 構造体

        /// <summary>
        /// Sent by reference to the native header control, so the field order and types follow the
        /// native header-item layout.
        /// </summary>
        public struct HDITEM
        {
            public int mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public int lParam;
            public int iImage;
            public int iOrder;
        }

        #endregion
        #region DllImport

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr Handle, int msg, IntPtr wParam, ref HDITEM lParam);
        #endregion

        public static void MovePlace(string filename, string newFolder)
        {
            MovePlace(filename, newFolder, true);
        }
        /// <summary>
        /// Copies the named file from the install folder when the target is missing. When the
        /// target exists and overwrite is set, it copies again only if the two last-write times
        /// differ, in either direction. With overwrite false, an existing target is never replaced.
        /// </summary>
        public static void MovePlace(string filename, string newFolder, bool overwrite)
        {
            try
            {
                // フォルダが無い場合は作成する
                if (!Directory.Exists(newFolder))
                {
                    Directory.CreateDirectory(newFolder);
                }

                string gf = Path.Combine(newFolder, filename);
                string org = Path.Combine(Folders.InstallFolder, filename);
                if (!File.Exists(gf))
                {
                    File.Copy(org, gf);
                }
                else if (overwrite)
                {
                    var orgInfo = new FileInfo(org);
                    var gfInfo = new FileInfo(gf);
                    // タイムスタンプが異なる場合には再コピー
                    if (orgInfo.LastWriteTime != gfInfo.LastWriteTime)
                    {
                        File.Copy(org, gf, true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Msg情報表示.
        /// </summary>
        /// <param name="msg">情報</param>
        public static void InfoMsgBox(string msg)
        {
            MessageBox.Show(
                msg,
                Form1.GetInstance().ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Msg警告表示.
        /// </summary>
        /// <param name="msg">警告</param>
        public static void WarnMsgBox(string msg)
        {
            MessageBox.Show(
                msg,
                Form1.GetInstance().ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Msg確認表示(Yes／No)
        /// </summary>
        /// <param name="msg">確認語</param>
        public static DialogResult ConfMsgBox_YesNo(string msg)
        {
            return MessageBox.Show(
                msg,
                Form1.GetInstance().ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
        }
        /// <summary>
        /// Msgエラー表示.
        /// </summary>
        /// <param name="msg">エラー</param>
        public static void ErrMsgBox(string msg)
        {
            MessageBox.Show(
                msg,
                Form1.GetInstance().ProductName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// ListViewのヘッダにソートマークを付与する
        /// </summary>
        /// <param name="listViewHandle">ソートマーク付与対象ハンドル</param>
        /// <param name="colIdx">対象となる列番号</param>
        /// <param name="order">ソートする方向</param>
        public static void ListView_SetSortMark(IntPtr listViewHandle, int colIdx, SortOrder order)
        {
            //HDITEM構造体にセットするメッセージ
            HDITEM msg = new HDITEM();
            // Only the format field is requested, so the get and set messages touch fmt alone.
            msg.mask = HDI_FORMAT;

            //ListViewのハンドルを基にヘッダのハンドルを取得
            IntPtr header = SendMessage(listViewHandle, LVM_GETHEADER, IntPtr.Zero, ref msg);

            //IntPtrにキャスト
            IntPtr idx = new IntPtr(colIdx);

            //ヘッダのハンドルを基にヘッダ情報を取得
            SendMessage(header, HDM_GETITEM, idx, ref msg);

            //ソートする方向によって与えるデータを変更
            if (order == SortOrder.Ascending)
            {
                //昇順へ変更
                msg.fmt &= ~HDF_SORTDOWN;
                // Clearing the opposite bit first keeps exactly one arrow. For example, fmt 0x4400
                // becomes 0x4200 when switched to Descending.
                msg.fmt |= HDF_SORTUP;
            }
            else if (order == SortOrder.Descending)
            {
                //降順へ変更
                msg.fmt &= ~HDF_SORTUP;
                msg.fmt |= HDF_SORTDOWN;
            }
            else if (order == SortOrder.None)
            {
                //何も表示しない
                msg.fmt &= ~HDF_SORTUP & ~HDF_SORTDOWN;
            }

            //ヘッダのハンドルを基にヘッダ情報を更新
            SendMessage(header, HDM_SETITEM, idx, ref msg);
        }

    }
}
