/*
 * Calls each CommonExtend area in turn and prints what it returns, with no checks of its own.
 * Later steps reuse earlier state: the Orders table built for L3 is compressed again in L7. The
 * log and INI steps read their files back from disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using CommonExtend;
using CommonExtend.DataTableEx;

// One short run through each CommonExtend job (L1-L7), printing what came back.
static class Program
{
    static void Main()
    {
        // L1 ConvertService
        Console.WriteLine("L1 ConvertService: ToInt(\" 42 \")={0}, ToBool(\"1\")={1}, ToDecimal(\"x\")={2}, ToDateTime(null)={3:yyyy-MM-dd}",
            ConvertService.ConvertToInt(" 42 "), ConvertService.ConvertToBool("1"),
            ConvertService.ConvertToDecimal("x"), ConvertService.ConvertToDateTime(null));
        // Only hours and minutes come back; the seconds in the input have no output.
        ConvertService.ParseTime("08:30:15", out int h, out int m);
        Console.WriteLine("L1 ConvertService: DbType(long)={0}, SqlType(DateTime)={1}, \"dbtype.int32\"->{2}, ParseTime 08:30:15 -> {3}h {4}m",
            ConvertService.ConvertDbType(typeof(long)), ConvertService.ConvertToSqlType(typeof(DateTime)),
            ConvertService.String2DataType("dbtype.int32"), h, m);

        // L2 DataCache
        var cache = new DataCache<string>(true);
        cache.Add("user", "alice");
        string got = cache.GetValue("user");
        cache.Remove("user");
        // Prints (null) if GetValue returns null for the removed key.
        Console.WriteLine("L2 DataCache: add/get \"user\" -> {0}; after remove -> {1}", got, cache.GetValue("user") ?? "(null)");

        // L3 DataTableEx
        var dt = new DataTable("Orders");
        // The rows hold Qty 5, 3 and 10, which sum to 18 with a minimum of 3 and a maximum of 10;
        // Kind is office twice and food once.
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Kind", typeof(string));
        dt.Columns.Add("Qty", typeof(int));
        dt.Rows.Add("pen", "office", 5);
        dt.Rows.Add("apple", "food", 3);
        dt.Rows.Add("paper", "office", 10);
        var sorted = dt.Sort("Qty desc");
        var groups = dt.GroupRowsBy(r => (string)r["Kind"]).Select(g => g.Key + ":" + g.Count());
        Console.WriteLine("L3 DataTableEx: sorted by Qty desc = {0}; sum={1}, min={2}, max={3}",
            string.Join(",", sorted.AllRows().Select(r => r["Name"])), dt.Sum(r => (int)r["Qty"]),
            dt.Min(r => (int)r["Qty"]), dt.Max(r => (int)r["Qty"]));
        Console.WriteLine("L3 DataTableEx: groups {0}; CopyTo(Name,Qty) has {1} columns, last row {2}",
            string.Join(" ", groups), dt.CopyTo("Name", "Qty").Columns.Count, dt.LastRow()["Name"]);

        // L4 Log
        string logRoot = Path.Combine(Path.GetTempPath(), "CommonExtendExample");
        Log.SetLog(logRoot);
        Log.SaveLog("example started");
        // The path is rebuilt here from Log.LogDirectory and today's date as yyyyMMdd, to find the
        // file SaveLog wrote.
        string logFile = Path.Combine(Log.LogDirectory, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
        // Polls at most 50 times, 100 ms apart (about 5 s), and stops once the file exists and
        // holds the message, in case the write has not reached it yet.
        for (int i = 0; i < 50 && !(File.Exists(logFile) && File.ReadAllText(logFile).Contains("example started")); i++)
            Thread.Sleep(100);
        // Prints -1 and an empty tail if the file never appeared; Math.Max keeps Substring valid
        // for text shorter than 15 characters.
        Console.WriteLine("L4 Log: wrote {0} ({1} bytes, ends with \"{2}\")", logFile,
            File.Exists(logFile) ? new FileInfo(logFile).Length : -1,
            File.Exists(logFile) ? File.ReadAllText(logFile).Substring(Math.Max(0, File.ReadAllText(logFile).Length - 15)) : "");

        // L5 Utils
        long ok = Utils.WriteToPrivateProfile("Example", "Server", "Url", "http://127.0.0.1:8080");
        Console.WriteLine("L5 Utils: INI {0} write={1}, read back Server/Url = {2}",
            Path.Combine(Utils.GetBaseDirectory(), "Example.ini"), ok, Utils.ReadFromPrivateProfile("Example", "Server", "Url"));
        Console.WriteLine("L5 Utils: MakePassword(8)={0}, GetTimestamp={1}, NewGuid={2}",
            Utils.MakePassword(8), Utils.GetTimestamp(), Utils.NewGuid());

        // L6 WebUtils
        var query = new Dictionary<string, string> { { "q", "电脑 租赁" }, { "page", "2" }, { "empty", "" } };
        // The query has a non-ASCII value with a space and an empty value, so the URL shows how
        // BuildRequestUrl treats both.
        Console.WriteLine("L6 WebUtils: {0}", WebUtils.BuildRequestUrl("http://example.com/search", query));

        // L7 ZipService
        string text = string.Concat(Enumerable.Repeat("CommonExtend ZipService ", 100));
        // The input is 24 characters repeated 100 times, 2,400 in all.
        byte[] zs = ZipService.CompressFromString(text);
        Console.WriteLine("L7 ZipService: string {0} chars -> {1} bytes -> {2} chars, equal={3}",
            text.Length, zs.Length, ZipService.Decompress2String(zs).Length, ZipService.Decompress2String(zs) == text);
        // Compresses the same Orders table from L3, rebuilds it and prints the row counts before
        // and after.
        byte[] zt = ZipService.CompressFromDataTable(dt);
        DataTable back = ZipService.Decompress2DataTable(zt);
        Console.WriteLine("L7 ZipService: DataTable {0} rows -> {1} bytes -> {2} rows, first {3}",
            dt.Rows.Count, zt.Length, back.Rows.Count, back.Rows[0]["Name"]);
    }
}
