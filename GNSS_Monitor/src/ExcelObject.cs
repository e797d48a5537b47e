/*
 * Runs test scripts listed in an Excel workbook through a hidden Excel instance, one step per call
 * to Run, until Run returns false. A sheet whose name starts with COVER_SHEET names the TEST_
 * sheets to run. Each listed TEST_ sheet has a header row that marks its script, enable, path,
 * input and output columns. Run moves through three modes: pick the next sheet, find that sheet's
 * header row, then run one script row per call through FormAutoControl.RunLua, writing outputs
 * back and saving. Fields hold the current sheet, row and column positions between calls, and
 * Dispose must follow to close the workbook and quit Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.ComponentModel;

namespace GNSS_Monitor
{
    public class ExcelObject:IDisposable
    {
        /// <summary>
        /// Hidden Excel instance; the constructor opens the workbook in it and Dispose quits it.
        /// </summary>
        Application excelObject = new Application();
        /// <summary>
        /// 1-based position in the workbook's Sheets collection; mode 0 advances it by one sheet
        /// per call.
        /// </summary>
        int sheetIndex = 1;
        readonly string END_CODE = "[END]";

        Workbook workbookObject;
        Worksheet workSheet;
        Microsoft.Office.Interop.Excel.Range col;
        Microsoft.Office.Interop.Excel.Range row;

        string scriptName = "";
        Dictionary<String, bool> ignoreSheetNameDict = new Dictionary<String, bool>();
        /// <summary>
        /// Sheet names taken from the cover sheet; a value turns true once that TEST_ sheet is
        /// reached, and names still false at the end are reported as missing.
        /// </summary>
        Dictionary<String, bool> sheetNameDict = new Dictionary<String, bool>();
        /// <summary>
        /// Input variable name mapped to its column number, read from the header row and rebuilt
        /// for each sheet.
        /// </summary>
        Dictionary<String, int> inVarDict = new Dictionary<String, int>();
        /// <summary>
        /// Input values passed to RunLua; they are not cleared between rows, so a row with a blank
        /// or N/A input reuses the last value given on that sheet.
        /// </summary>
        Dictionary<String, string> inVarArg = new Dictionary<String, string>();
        Dictionary<String, int> outVarDict = new Dictionary<String, int>();
        /// <summary>
        /// Output values that RunLua fills; each is set to empty before a row runs and then written
        /// into its outVarDict column.
        /// </summary>
        Dictionary<String, string> outVarArg = new Dictionary<String, string>();
        /// <summary>
        /// 0 = find the next sheet, 1 = find the header row, 2 = run one script row.
        /// </summary>
        int mainMode;
        string pathName;
        /// <summary>
        /// Current 1-based row of the current sheet, shared by all three modes.
        /// </summary>
        int numRow;
        int idxScriptColumn;
        /// <summary>
        /// Stays -1 when the header row has no [SCRIPTPATH] or [ENABLE] column, and -1 makes the
        /// matching check be skipped.
        /// </summary>
        int idxScriptPathColumn = -1;
        int idxEnableColumn = -1;

        /// <summary>
        /// Excel stays hidden with alerts off, so Save and Close run without dialogs, and the
        /// workbook opens writable so results can be saved into it. On failure the message is shown
        /// and workbookObject stays null, so the first Run returns false.
        /// </summary>
        public ExcelObject(string fileName)
        {
            try {
                excelObject.Visible = false;
                excelObject.DisplayAlerts = false;
                var m_AddIn = excelObject.AddIns;

                workbookObject = excelObject.Workbooks.Open(fileName, 0, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Workbook folder with forward slashes, e.g. C:\tests\plan.xlsx gives C:/tests;
                // script paths are built from it.
                this.pathName = Path.GetDirectoryName(fileName).Replace("\\", "/");
            }
            catch ( Exception ex) {
                Form1.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Releases in reverse order of acquisition: the sheet and its ranges, then the workbook,
        /// then Excel itself. Nulling each field makes a second Dispose do nothing.
        /// </summary>
        public void Dispose()
        {
            releaseSheet();
            if (workbookObject != null)
            {
                workbookObject.Close(Type.Missing, Type.Missing, Type.Missing);
                release(workbookObject);
                workbookObject = null;
            }
            if (excelObject != null)
            {
                excelObject.Quit();
                release(excelObject);
                excelObject = null;
            }
        }
        // Releases the sheet and its ranges, also before the next sheet is taken.
        void releaseSheet()
        {
            if (col != null)
            {
                release(col);
                col = null;
            }
            if (row != null)
            {
                release(row);
                row = null;
            }
            if (workSheet!= null)
            {
                release(workSheet);
                workSheet = null;
            }
        }
        // only a COM object is counted by the runtime; the workbook stand-in is a plain one
        static void release(object o)
        {
            if (System.Runtime.InteropServices.Marshal.IsComObject(o)) System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
        }
        /// <summary>
        /// Each call does one step and returns true while work remains, so a loop must keep calling
        /// it. It returns false only in mode 0, once every sheet has been visited or when no
        /// workbook was opened.
        /// </summary>
        public bool Run(BackgroundWorker bgworker, FormAutoControl autoPositionning, Action<String> updateScriptName) {
            switch ( mainMode) {
                case 0:                     // シートを検索する
                    // Sheet order matters: a TEST_ sheet runs only if a cover sheet before it has
                    // already listed its name.
                    if ( workbookObject != null && sheetIndex <= workbookObject.Sheets.Count) {
                        releaseSheet();
                        this.workSheet    = (Worksheet)workbookObject.Sheets[sheetIndex];
                        string sheetName  = workSheet.Name.Trim();
                        // IndexOf == 0 is a prefix test, so a sheet named COVER_SHEET2 is also
                        // read as a cover sheet.
                        if ( sheetName.IndexOf("COVER_SHEET") == 0)
                        {
                            numRow   = 1;
                            col      = workSheet.UsedRange.Columns;
                            row      = workSheet.UsedRange.Rows;
                            int idxSheetNameColumn = -1;
                            int idxSheetNameIgnoreColumn = -1;
                            // The whole cover sheet is scanned in this one call; names are
                            // collected only from rows after the [TestSheet] header row.
                            while ( numRow <= row.Count+1)
                            {
                                Microsoft.Office.Interop.Excel.Range range = workSheet.get_Range(workSheet.Cells[numRow, 1], workSheet.Cells[numRow, col.Count]);
                                // findKey matches the text anywhere in any cell of the row,
                                // ignoring case.
                                if (findKey(range, "[TestSheet]"))
                                {
                                    for(int i=1; i <=col.Count; i++ ) {
                                        // Header cells are upper-cased, so [Enable] and [ENABLE]
                                        // both mark the column, and an [END] cell in any case
                                        // stops the scan.
                                        String item = this.getCellString(workSheet, numRow, i).ToUpper();
                                        if ( item == END_CODE)
                                        {
                                            break;
                                        }
                                        if ( item.IndexOf("[") >=0)
                                        {
                                            String[] infoArray = item.Split("[".ToCharArray());
                                            if ( item.IndexOf(@"[ENABLE]") >= 0)
                                            {
                                                idxSheetNameIgnoreColumn = i;
                                            }
                                             else if (item.IndexOf(@"[TESTSHEET]") >= 0)
                                            {
                                                idxSheetNameColumn = i;
                                            }
                                        }
                                    }
                                }
                                else if ( idxSheetNameColumn >= 0)
                                {
                                    // A name cell reading [END], in any case, ends the list.
                                    string sheetName1 = this.getCellString(workSheet, numRow, idxSheetNameColumn);
                                    if ( sheetName1.ToUpper() == END_CODE) {
                                        break;
                                    }
                                    // When an [ENABLE] column exists, a blank cell puts the sheet
                                    // on the ignore list. A repeated name (a blank row) is kept once.
                                    if ( idxSheetNameIgnoreColumn >= 0 && this.getCellString(workSheet, numRow, idxSheetNameIgnoreColumn) == "")
                                    {
                                        this.ignoreSheetNameDict[sheetName1] = false;
                                    }
                                    else
                                    {
                                        this.sheetNameDict[sheetName1] = false;
                                    }
                                }
                                numRow++;
                            }
                        }
                        // Only an exact, case-sensitive match of the trimmed sheet name against a
                        // listed name runs; any other TEST_ sheet is logged as cancelled.
                        if (sheetName.IndexOf("TEST_") == 0)
                        {
                            if (sheetNameDict.ContainsKey(sheetName))
                            {
                                col = workSheet.UsedRange.Columns;
                                row = workSheet.UsedRange.Rows;

                                // Column maps and the script name start fresh for each sheet, and
                                // idxScriptColumn stays 0 until a [Script] column is found.
                                this.inVarDict = new Dictionary<String, int>();
                                this.inVarArg = new Dictionary<String, string>();
                                this.outVarDict = new Dictionary<String, int>();
                                this.outVarArg = new Dictionary<String, string>();
                                this.idxScriptColumn = 0;
                                this.idxScriptPathColumn = -1;
                                this.idxEnableColumn = -1;
                                this.scriptName = "";
                                // Switches to header search; this call still returns true.
                                mainMode++;
                                numRow = 1;
                                autoPositionning.UpdateLog( string.Format("テスト実行[{0}]", sheetName) );
                                sheetNameDict[sheetName] = true;
                            }
                            else
                            {
                                autoPositionning.UpdateLog( string.Format(">> Cancel Sheet[{0}] <<", sheetName));
                            }
                        }
                        // Cover sheets and unmatched sheets also advance here, so the next call
                        // inspects the following sheet.
                        sheetIndex++;
                        break;
                    }
                    else
                    {
                        // All sheets have been visited: any listed name that never matched a TEST_
                        // sheet is reported on the error bar.
                        foreach (KeyValuePair<String, bool> pair in sheetNameDict)
                        {
                            if (!pair.Value)
                            {
                                autoPositionning.UpdateErrorBar(String.Format("このシート名は存在しません。[{0}]", pair.Key));
                            }
                        }
                    }
                    return false;
                case 1:     // スクリプトを検索する
                    // One row per call; if no [Script] row turns up by the end, mode 0 moves on to
                    // the next sheet.
                    if (numRow <= row.Count+1) {
                        Microsoft.Office.Interop.Excel.Range range = workSheet.get_Range(workSheet.Cells[numRow, 1], workSheet.Cells[numRow, col.Count]);
                        if ( findKey(range, "[Script]" )) {
                            // Script rows start on the row after this header, because numRow is
                            // incremented below.
                            mainMode++;
                            for(int i=1; i <=col.Count; i++ ) {
                                // These cells are not upper-cased, so only an exact [END] stops
                                // the header scan, while the tags themselves match in any case.
                                String item = this.getCellString(workSheet, numRow, i);
                                if ( item == END_CODE )
                                {
                                    break;
                                }
                                if ( item.IndexOf("[") >= 0 )
                                {
                                    String item1 = item.ToUpper();
                                    String[] infoArray  = item.Split("[".ToCharArray());
                                    if ( item1.IndexOf(@"[SCRIPT]") >= 0 )
                                    {
                                        this.idxScriptColumn = i;
                                    }
                                    else if ( item1.IndexOf(@"[ENABLE]") >= 0 )
                                    {
                                        this.idxEnableColumn = i;
                                    }
                                    else if ( item1.IndexOf(@"[SCRIPTPATH]") >= 0 )
                                    {
                                        this.idxScriptPathColumn = i;
                                    }
                                    else if ( item1.IndexOf("[IN]") > 0 )
                                    {
                                        this.inVarDict.Add( infoArray[0], i);
                                    }
                                    else if ( item1.IndexOf("[OUT]") > 0) {
                                        this.outVarDict.Add( infoArray[0], i );
                                    }
                                }
                            }
                        }
                        numRow ++;
                    }
                    else {
                        this.mainMode = 0;
                    }
                    break;
                case 2:     // Luaスクリプトを実行する
                    // A blank script cell keeps the previous row's script name, so a name written
                    // once applies to the rows below it.
                    String scriptNameC = this.getCellString(workSheet, numRow, idxScriptColumn);
                    if ( scriptNameC != "")
                    {
                        this.scriptName = scriptNameC;
                    }
                    if ( scriptName != "" && scriptName != END_CODE)
                    {
                        // With an [ENABLE] column, only rows whose enable cell is non-blank run;
                        // without one, every row runs.
                        if ( idxEnableColumn <0 || this.getCellString(workSheet, numRow, idxEnableColumn) != "")
                        {
                            foreach(KeyValuePair <String,int> pair in inVarDict)
                            {
                                String arg = this.getCellString(workSheet, numRow, pair.Value);
                                if ((arg != "") && (arg != "N/A"))
                                {
                                    this.inVarArg[pair.Key] = arg;
                                }
                            }
                            foreach (String str in this.outVarDict.Keys)
                            {
                                this.outVarArg[str] = "";
                            }
                            // The path cell is appended directly, so it needs its own trailing
                            // slash: folder C:/tests, path sub/ and script init give
                            // C:/tests/sub/init.lua.
                            string lua_filePath = pathName + "/";
                            if ( idxScriptPathColumn >= 0 && this.getCellString(workSheet, numRow, idxScriptPathColumn) != "")
                            {
                                lua_filePath += this.getCellString(workSheet, numRow, idxScriptPathColumn);
                            }
                            lua_filePath = lua_filePath + scriptName + ".lua";
                            updateScriptName( lua_filePath );
                            // Outputs are written and the workbook saved only when RunLua returns
                            // true; saving per row puts each row's results on disk before the next
                            // row runs.
                            if ( autoPositionning.RunLua(lua_filePath, pathName, inVarArg, outVarArg)) {
                                foreach(KeyValuePair <String,string> pair in outVarArg)
                                {
                                    this.setCellString(workSheet, numRow, outVarDict[pair.Key], pair.Value );
                                }
                                workbookObject.Save();
                            }
                        }
                    }
                    // The post-increment compares the row just run: with row.Count 10, row 10 is
                    // the last one, and then mode 0 resumes. An [END] script name ends the sheet
                    // the same way.
                    if (numRow++ >= row.Count || scriptName == END_CODE)
                    {
                        mainMode = 0;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Reads the cell's displayed Text, so a number comes back as formatted on the sheet, then
        /// trims it; row and column are 1-based.
        /// </summary>
        public string getCellString(Worksheet workSheet, int numRow, int numCol)
        {
            object str = ((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[numRow, numCol]).Text;
            return str.ToString().Trim();
        }
        /// <summary>
        /// Writes through Value2, the cell's raw value.
        /// </summary>
        public void setCellString(Worksheet workSheet, int numRow, int numCol, String value)
        {
            ((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[numRow, numCol]).Value2 = value;
        }
        /// <summary>
        /// Searches cell values for keyName as a substring, ignoring case, and returns true if any
        /// cell in the range contains it.
        /// </summary>
        private bool findKey(Microsoft.Office.Interop.Excel.Range searchRange, string keyName)
        {
            Microsoft.Office.Interop.Excel.Range foundCell =
                    searchRange.Find(What: keyName,
                    LookIn: Microsoft.Office.Interop.Excel.XlFindLookIn.xlValues,
                    LookAt: Microsoft.Office.Interop.Excel.XlLookAt.xlPart,
                    SearchOrder: Microsoft.Office.Interop.Excel.XlSearchOrder.xlByColumns,
                    SearchDirection: Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext,
                    MatchCase: false, MatchByte: Type.Missing, SearchFormat: Type.Missing);
            if (foundCell != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
