using System;

namespace GNSS_Monitor
{
    /**
     * 電文の保存に用いる変数群です。
     * 
     */
    public class NavigationMessage
    {
        public bool DownNavMsg;         // 電文開始指示
        public bool UpNavMsg;           // 電文確保指示
        public bool DownNavMsgOk;       // 電文表示開始指示
        public bool UpNavMsgOk;         // 電文表示終了指示
        public bool Almanac;
        public bool Qzs;
        public Int32 NumLine;           // 電文の行数
        public String StrLine;          // 電文の行
        public String PathName;         // 保存ファイル名にパス付加したもの

        //-----------------------------
        // コンストラクタ
        //-----------------------------
        public NavigationMessage()
        {
            // Only the four flags, the line count and the path are set here. Almanac and Qzs start
            // false and StrLine starts null from field defaults.
            DownNavMsg = false;
            UpNavMsg = false;
            DownNavMsgOk = false;
            UpNavMsgOk = false;

            NumLine = 0;
            PathName = "";

        }	// End of NavigationMessage()
    }       // End of class NavigationMessage
}           // End of namespace GNSS_Monitor
