/*
 * Parses comma-separated table text into a list of Row objects that hold raw string cells, then
 * answers lookups by row index and column header name. LoadCsvTable or LoadCsvRowTable must run
 * first. Both fill headerIndexDict, which maps a header name to its column, but only
 * LoadCsvRowTable also fills headerNameDict, which every GetHeader... method reads. Typed reads
 * end in Row.GetCellValue, which converts the stored string with Convert.ChangeType and falls back
 * to a default value. The table-level getters add row and header checks, log misses with
 * Debug.LogError, and return fallbacks such as default(T), Color.blue or Vector3.zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigTable5
{
    /// <summary>
    /// Returns the header text stored for a zero-based column. headerNameDict is filled only by
    /// LoadCsvRowTable, so after LoadCsvTable every index misses. A miss logs and returns a fixed
    /// non-null string, so callers cannot use null to detect it. The other GetHeader... methods
    /// differ from this one only in log and fallback text.
    /// </summary>
    public string GetHeaderByIndex(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("读表有问题");
        return "UILayer/StoreGetPanel";
    }
    /// <summary>
    /// Counts data rows only, because the loaders never add the header or skipped lines to rowList.
    /// RowTotal, RowSize, RowAmount, RowMax, RowQuantity, RowNumber and RowLength return the same
    /// count.
    /// </summary>
    public int RowCount()
    {
        return rowList.Count;
    }
    /// <summary>
    /// Forwards to RowCount, so it returns the same count.
    /// </summary>
    public int GEOFCMOOOCB() => RowCount();
    /// <summary>
    /// Returns the zero-based column for an exact name, or -1 with a log. The name is not trimmed
    /// here, unlike in GetCell. After LoadCsvTable the stored names are trimmed, while
    /// LoadCsvRowTable stores them as written, so a lookup must match that form.
    /// </summary>
    public int GetColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("freedSkill");
        return -1;
    }
    /// <summary>
    /// Performs the same lookup as GetColumnIndex and differs only in log text, like the other
    /// ...ColumnIndex and ...Index lookups.
    /// </summary>
    public int FindColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("");
        return -1;
    }
    public int ColumnIndexOf(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("Error !");
        return -1;
    }
    /// <summary>
    /// Counts the header names, which equals the field count of the header line after a successful
    /// load. Every Column... counter returns this same number.
    /// </summary>
    public int ColumnTotal()
    {
        return headerIndexDict.Count;
    }
    public string GetHeaderLabel(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("ClothStorePanel");
        return "GamePrefab/Build/buildObj/";
    }
    public string GetHeaderValue(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("更新完成");
        return "address";
    }
    public int ColumnCount()
    {
        return headerIndexDict.Count;
    }
    public int LookupColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("");
        return -1;
    }
    /// <summary>
    /// Starts at index 1, so rowList[0], the first data row kept by the loader, is skipped. For
    /// example, with three rows the action runs on rows 1 and 2 only. ForEachLoadedRow,
    /// ForEachRowFromOneAlt and ForEachRecord loop the same way.
    /// </summary>
    public void ForEachRowAfterHeader(Action<Row> action)
    {
        for(int i=1; this.RowCount() > i; i++)
        {
           action(this.rowList[i]);    
        }   
    }
    /// <summary>
    /// Turns the cell text into a Color through ColorHelper.ParseHashColor. The key is trimmed
    /// before the header lookup, so surrounding spaces in the key are ignored.
    /// </summary>
    public Color GetColorCell(int row, string key)
    {
        int mCount = this.RowTotal();
        string lPara = key.Trim();
        string lName = this.rowList[row].GetCellValue<string>(this.headerIndexDict[lPara]);
        if(mCount > row && VerifyHeader(this.headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("data"+ row +"系统级能力表"+key);
        return Color.blue;      
    }
    public int ColumnSize()
    {
        return headerIndexDict.Count;
    }
    public int ColumnNumber()
    {
        return headerIndexDict.Count;
    }
    public Color GetColorByName(int row, string key)
    {
        int mCount = this.RowCount();
        string lPara = key.Trim();
        string lName = this.rowList[row].GetCellValue<string>(this.headerIndexDict[lPara]);
        if(mCount > row && CheckHeader(this.headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("随机添加任务"+row+"OnCLickWeChatLogin"+key);
        return Color.blue;      
    }
    /// <summary>
    /// Splits the cell on U+FFEE and parses the first three parts as floats into x, y and z; any
    /// further parts are ignored. float.Parse uses the current culture. If there are fewer than
    /// three parts, or a part is not numeric, the exception is not caught here. An out-of-range row
    /// returns Vector3.zero without a log.
    /// </summary>
    public Vector3 GetVector3Split(int row, string key)
    {
        int mCount = this.RowSize();
        string lPara = key.Trim();
        if(mCount > row && ContainsHeader(this.headerIndexDict, lPara))
        {
            string val = this.rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
            string[] str = val.Split(new char[] { '\uFFEE' });
            return new Vector3(float.Parse(str[0]), float.Parse(str[1]), float.Parse(str[2]));
        }
        return Vector3.zero;
    }
    public Color GetColorAlt(int row, string key)
    {
        int mCount = this.RowSize();
        string lPara = key.Trim();
        string lName = this.rowList[row].GetCellValue<string>(this.headerIndexDict[lPara]);
        if(mCount > row && HasHeader(this.headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("isLeft"+row+""+key);
        return Color.blue;      
    }
    public void ForEachLoadedRow(Action<Row> action)
    {
        for(int i=1; this.RowTotal() > i; i++)
        {
           action(this.rowList[i]);    
        }   
    }
    public bool LoadCsvTable(string content)
    {
        string [] mValArray = content.Split(new char[] { '\r', '\n' },StringSplitOptions.RemoveEmptyEntries);
        
        string [] header = mValArray[0].Split(',');
        // A blank or whitespace-only header name returns false, but the names already added before
        // it stay in headerIndexDict.
        for(int i=0; header.Length > i; i++){
            if(string.IsNullOrEmpty(header[i]) || string.IsNullOrEmpty(header[i].Trim()))
            {
                Debug.LogError("Error ! 配表列属性名存在空");
                return false;
            }
            
            // Names are stored trimmed and only in headerIndexDict. If the header line repeats a
            // name, Dictionary.Add throws ArgumentException.
            headerIndexDict.Add(header[i].Trim(), i);
        }
        
        for(int i=4; mValArray.Length > i; i++){
            Row mBaseData = new Row();
            
            // Each row takes exactly header.Length cells, and extra fields are dropped. A line
            // with fewer fields throws IndexOutOfRangeException at mValData[j], and nothing here
            // catches it.
            string[] mValData = mValArray[i].Split(',');
            
            for(int j=0; header.Length > j; j++){
                // A blank or whitespace-only cell is stored as an empty string so later cells keep
                // their column positions. Non-blank cells are stored untrimmed.
                if(string.IsNullOrEmpty(mValData[j]) || string.IsNullOrEmpty(mValData[j].Trim()))
                {
                    mBaseData.AddRawCell("");
                    continue;
                }
                mBaseData.AddRawCell(mValData[j]);
            }
            
            this.rowList.Add(mBaseData);
        }
        
        return true;
    }
    public string GetHeaderText(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError(",frames=");
        return "isRun";
    }
    public int RowTotal()
    {
        return rowList.Count;
    }
    public int RowSize()
    {
        return rowList.Count;
    }
    public int ColumnMax()
    {
        return headerIndexDict.Count;
    }
    public string GetHeaderSuffix(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("坐标移动目标=");
        return ",回正速:";
    }
    public string GetHeaderEntry(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("Error !");
        return "";
    }
    public string GetHeaderTitle(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("数据有误");
        return "123456789";
    }
    public int ColumnHeaderCount()
    {
        return headerIndexDict.Count;
    }
    public string GetHeaderTag(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("GA:AverageFPS");
        return "";
    }
    public string GetHeaderTypeName(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError(" ");
        return "typeName";
    }
    /// <summary>
    /// Trims the key, checks that the row is below the row count and that the header exists, then
    /// converts through Row.GetCellValue. For example, a cell "12" read as int gives 12. An empty
    /// cell read as int makes ChangeType fail inside Row, which yields 0. A miss logs the row and
    /// key and returns default(T).
    /// </summary>
    public T GetCell<T>(int row, string key)
    {
        int mCount = RowSize();
        string lPara = key.Trim();
        if(mCount > row && HasHeader(this.headerIndexDict, lPara))
        {
            return this.rowList[row].GetCellValue<T>(headerIndexDict[lPara]);
        }
        Debug.LogError("Error !"+row+"name="+key);
        return default(T);  
    }
    public int ColumnLength()
    {
        return headerIndexDict.Count;
    }
    public int ColumnQuantity()
    {
        return headerIndexDict.Count;
    }
    public int ColumnAmount()
    {
        return headerIndexDict.Count;
    }
    /// <summary>
    /// Starts at index 0, so every data row is visited, which ForEachRowFromZero also does.
    /// </summary>
    public void ForEachRowIncludingFirst(Action<Row> action)
    {
        for(int i=0; this.RowCount() > i;i ++)
        {
           action(this.rowList[i]);
        }   
    }
    public void ForEachRowFromOneAlt(Action<Row> action)
    {
        for(int i=1; this.RowNumber() > i; i++)
        {
           action(this.rowList[i]);    
        }   
    }
    public Color GetColorDeath(int row, string key)
    {
        int mCount = RowLength();
        string lPara = key.Trim();
        string lName = rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
        if(mCount > row && ContainsHeader(headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("等待死亡"+row+"Validation fail - resource event - amount: Float amount cannot be 0 or negative. Value: "+key);
        return Color.blue;      
    }
    public void ForEachRowFromZero(Action<Row> action)
    {
        for(int i=0; RowSize() > i; i++)
        {
           action(this.rowList[i]);    
        }   
    }
    /// <summary>
    /// Returns true when the name is a key, and otherwise logs the name and returns false.
    /// CheckHeader, HasHeader and VerifyHeader behave the same and differ only in log text.
    /// </summary>
    private bool ContainsHeader(Dictionary<string, int> dict, string headerName)
    {
        if(dict.ContainsKey(headerName)){
            return true;
        }
        Debug.LogError("\u00A0"+headerName);
        return false;
    }
    public string GetHeaderCode(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("");
        return "建设ID=";
    }
    private bool CheckHeader(Dictionary<string, int> dict, string headerName)
    {
        if(dict.ContainsKey(headerName)){
            return true;
        }
        Debug.LogError("friendDescribe"+headerName);
        return false;
    }
    public int RowAmount()
    {
        return rowList.Count;
    }
    private bool HasHeader(Dictionary<string, int> dict, string headerName)
    {
        if(dict.ContainsKey(headerName)){
            return true;
        }
        Debug.LogError("无此表头="+headerName);
        return false;
    }
    public int ColumnBound()
    {
        return headerIndexDict.Count;
    }
    public int GetSkillColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("Error !");
        return -1;
    }
    public string GetHeaderDimension(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("  ");
        return "Validation failed - custom dimension01 - value cannot be empty.";
    }
    public int GetIndexByName(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("上天成功");
        return -1;
    }
    public string GetHeaderNote(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError("已开启");
        return "服装店读表完成";
    }
    public string GetHeaderKey(int index)
    {
        if(headerNameDict.ContainsKey(index)){
            return headerNameDict[index];
        }
        Debug.LogError(" ");
        return "key_lastSavedShareImgPath";
    }
    public int GetSearchColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("\nCPAPI:{\"cmd\":\"Search\", \"text\":\"");
        return -1;
    }
    /// <summary>
    /// Holds the data rows in file order; the row argument of every getter indexes this list.
    /// </summary>
    List<Row> rowList = new List<Row>();
    
    /// <summary>
    /// Maps a header name to its zero-based column, which is also the cell position inside each
    /// Row.
    /// </summary>
    Dictionary<string, int> headerIndexDict = new Dictionary<string, int>();
    
    /// <summary>
    /// Maps a column back to its header name; only LoadCsvRowTable adds entries.
    /// </summary>
    Dictionary<int, string> headerNameDict = new Dictionary<int, string>();
    
    /// <summary>
    /// Clears collections that are already empty; the table stays empty until a loader runs.
    /// </summary>
    public ConfigTable5()
    {
        this.rowList.Clear();
        this.headerIndexDict.Clear();
    }
    public int RowMax()
    {
        return rowList.Count;
    }
    public void ForEachRecord(Action<Row> action)
    {
        for(int i=1; this.RowQuantity() > i; i++)
        {
           action(this.rowList[i]);    
        }   
    }
    /// <summary>
    /// Checks only the row bound. Row.GetCellValue handles the column: a column past the last cell
    /// returns default(T), and a negative column makes the list indexer throw, which is caught and
    /// also gives default(T).
    /// </summary>
    public T GetCellAt<T>(int row, int column)
    {
        if(RowSize() > row)
        {
            return this.rowList[row].GetCellValue<T>(column);
        }
        Debug.LogError("Error !");
        return default(T);  
    }
    public Color GetColorFromTable(int row, string key)
    {
        int mCount = RowCount();
        string lPara = key.Trim();
        string lName = rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
        if(mCount > row && VerifyHeader(headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("每日签到读表完成"+row+"isMove"+key);
        return Color.blue;      
    }
    public Color GetColorAd(int row, string key)
    {
        int mCount = RowQuantity();
        string lPara = key.Trim();
        string lName = rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
        if(mCount > row && HasHeader(headerIndexDict, lPara))
        {
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("GA:AverageFPS"+row+"Validation fail - ad event - adAction: Ad action was unsupported value."+key);
        return Color.blue;      
    }
    /// <summary>
    /// Differs from the other color getters by reading the cell only after both checks pass. A miss
    /// logs and returns Color.blue.
    /// </summary>
    public Color GetColorHeader(int row, string key)
    {
        int mCount = this.RowSize();
        string lPara = key.Trim();
        if(mCount > row && HasHeader(this.headerIndexDict, lPara))
        {
            string lName = this.rowList[row].GetCellValue<string>(this.headerIndexDict[lPara]);
            return ColorHelper.ParseHashColor(lName);
        }
        Debug.LogError("Error !"+row+"name="+key);
        return Color.blue;      
    }
    public int GetRoleColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("Role/Skin/");
        return -1;
    }
    private bool VerifyHeader(Dictionary<string, int> dict, string headerName)
    {
        if(dict.ContainsKey(headerName)){
            return true;
        }
        Debug.LogError("half"+headerName);
        return false;
    }
    public int GetSNameIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("sName:");
        return -1;
    }
    /// <summary>
    /// Splits the cell on '_' and converts each piece to T. For example, "3_5_8" read as int gives
    /// [3, 5, 8]. An empty cell gives an empty list. A bad piece makes Convert.ChangeType throw,
    /// and that is not caught here. An out-of-range row returns an empty list without a log.
    /// </summary>
    public List<T> GetListCell<T>(int row, string key)
    {
        int mCount = RowSize();
        string lPara = key.Trim();
        List<T> lList = new List<T>();
        if(mCount > row && HasHeader(this.headerIndexDict, lPara))
        {
            string lName = this.rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
            
            //如果没有就返回默认list
            if(string.IsNullOrEmpty(lName))
            {
                return lList;
            }

            string[] sNum = lName.Split(new char[] { '_' });
            foreach(string str in sNum)
            {

                T obj = (T)Convert.ChangeType(str, typeof(T));

                lList.Add(obj);
            }
            return lList;
        }
        return lList;  
    }
    public int RowQuantity()
    {
        return rowList.Count;
    }
    public int GetCodeColumnIndex(string headerName)
    {
        if(headerIndexDict.ContainsKey(headerName)){
            return headerIndexDict[headerName];
        }
        Debug.LogError("hashCode=");
        return -1;
    }
    public bool LoadCsvRowTable(string content)
    {
        string [] mValArray = content.Split(new char[] { '\r', '\n' },StringSplitOptions.RemoveEmptyEntries);
        
        string [] header = mValArray[1].Split(',');
        for(int i=0; header.Length > i; i++){
            if(string.IsNullOrEmpty(header[i]) || string.IsNullOrEmpty(header[i].Trim()))
            {
                Debug.LogError("Error ! 配表列属性名存在空");
                return false;
            }
            
            headerIndexDict.Add(header[i], i);
            headerNameDict.Add(i, header[i]);
            
        }
        
        for(int i=2; mValArray.Length > i; i++){
            Row mBaseData = new Row();
            
            string[] mValData = mValArray[i].Split(',');
            
            for(int j=0; header.Length > j; j++){
                // For a line shorter than the header, mValData[j] throws and the catch logs i and
                // j. No cell is added for that column, so the row ends shorter and reads of those
                // columns get defaults through GetCellValue.
                try{
                    if(string.IsNullOrEmpty(mValData[j]) || string.IsNullOrEmpty(mValData[j].Trim()))
                    {
                        mBaseData.AddRawCell("");
                        continue;
                    }
                    mBaseData.AddRawCell(mValData[j]);
                }catch{
                    Debug.LogError("i="+i+"j="+j);
                    continue;
                }
            }
            
            this.rowList.Add(mBaseData);
        }
        
        return true;
    }
    public int RowNumber()
    {
        return rowList.Count;
    }
    public int RowLength()
    {
        return rowList.Count;
    }
    public int ColumnSpan()
    {
        return headerIndexDict.Count;
    }
    /// <summary>
    /// Works like GetVector3Split but splits on U+FF85, and checks the header with CheckHeader.
    /// </summary>
    public Vector3 GetVector3Brace(int row, string key)
    {
        int mCount = RowTotal();
        string lPara = key.Trim();
        if(mCount > row && CheckHeader(this.headerIndexDict, lPara))
        {
            string val = this.rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
            string[] str = val.Split(new char[] { '\uFF85' });
            return new Vector3(float.Parse(str[0]), float.Parse(str[1]), float.Parse(str[2]));
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Splits on '_', so "1_2.5_3" gives (1, 2.5, 3) under a culture that uses '.' as its decimal
    /// separator. Fewer than three parts, or a non-numeric part, throws an exception that is not
    /// caught here.
    /// </summary>
    public Vector3 GetVector3Underscore(int row, string key)
    {
        int mCount = RowSize();
        string lPara = key.Trim();
        if(mCount > row && HasHeader(this.headerIndexDict, lPara))
        {
            string val = this.rowList[row].GetCellValue<string>(headerIndexDict[lPara]);
            string[] str = val.Split(new char[] { '_' });
            return new Vector3(float.Parse(str[0]), float.Parse(str[1]), float.Parse(str[2]));
        }
        return Vector3.zero;
    }
    public int ColumnEntries()
    {
        return headerIndexDict.Count;
    }
    /// <summary>
    /// Holds one line's cells as strings in column order. Every Add...Cell method appends in the
    /// same way, so a cell's position is its column index.
    /// </summary>
    public class Row
    {
        public void AddTextCell(string content)
        {
        cells.Add(content);
        }
        public void AddLabelCell(string content)
        {
            cells.Add(content);
        }
        List<string> cells = new List<string>();
        
        public Row()
        {
            this.cells.Clear();
        }
        public void AddValueCell(string content)
        {
        cells.Add(content);
        }
        public void AddNameCell(string content)
        {
            cells.Add(content);
        }
        public void AddRawCell(string content)
        {
        cells.Add(content);
        }
        public void AddTokenCell(string content)
        {
            cells.Add(content);
        }
        public void AddFieldCell(string content)
        {
        cells.Add(content);
        }
        public void AddPieceCell(string content)
        {
            cells.Add(content);
        }
        public void AddPartCell(string content)
        {
        cells.Add(content);
        }
        public void AddEmptyCell(string content)
        {
            cells.Add(content);
        }
        public void AddItemCell(string content)
        {
        cells.Add(content);
        }
        public void AddSegmentCell(string content)
        {
            cells.Add(content);
        }
        public void AddWordCell(string content)
        {
        cells.Add(content);
        }
        /// <summary>
        /// Converts the cell at index to T with Convert.ChangeType and returns defaultValue when
        /// the index is past the end or the conversion throws. For example, with cells ["7",
        /// "abc"], reading int at 0 gives 7, at 1 gives 0, and at 5 with defaultValue -1 gives -1.
        /// </summary>
        public T GetCellValue<T>(int index, T defaultValue = default(T))
        {
            T value;
            try
            {
                if(cells.Count > index)
                {
                    value = (T)Convert.ChangeType(cells[index], typeof(T));
                    return value;
                }
            }
            catch(Exception ex)
            {
                // Swallows the exception, so failures fall through to defaultValue.
                ex.ToString();
            }
            value = defaultValue;
            return value;
        }
        public void AddFragmentCell(string content)
        {
        cells.Add(content);
        }
    }
}
