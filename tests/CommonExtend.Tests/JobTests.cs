/*
 * One test per CommonExtend area: conversion, cache, table extensions, logging, INI files, URL
 * building and compression. The class also holds the helpers Orders, LogToTemp and WaitForText,
 * which other test classes call. It shares the "Log" collection with LogTests, so xUnit runs them
 * one after another. Both repoint the static Log with Log.SetLog, and running them side by side
 * would mix their lines into one file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using CommonExtend;
using CommonExtend.DataTableEx;
using Xunit;

// One test per job L1-L7, each through CommonExtend's own code.
[Collection("Log")]
public class JobTests
{
    /// <summary>
    /// Qty values 5, 3, 10, 3 sum to 21, with two rows per Kind. The two 3s create ties for the
    /// sort and selection tests.
    /// </summary>
    internal static DataTable Orders()
    {
        var dt = new DataTable("Orders");
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Kind", typeof(string));
        dt.Columns.Add("Qty", typeof(int));
        dt.Rows.Add("pen", "office", 5);
        dt.Rows.Add("apple", "food", 3);
        dt.Rows.Add("paper", "office", 10);
        dt.Rows.Add("pear", "food", 3);
        return dt;
    }

    // Points Log at a fresh temp folder; returns today's log file there.
    internal static string LogToTemp()
    {
        // A GUID-named folder under the temp path keeps each call's log apart from earlier runs.
        string root = Path.Combine(Path.GetTempPath(), "ce-log-" + Guid.NewGuid().ToString("N"));
        Log.SetLog(root);
        return Path.Combine(root, "SystemLog", "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
    }

    internal static string WaitForText(string file, string text)
    {
        // Polls up to 100 × 50 ms = 5 s, since the text may appear after SaveLog returns. It
        // returns whatever is there, or "" with no file, so the caller's assertion reports a
        // timeout.
        for (int i = 0; i < 100; i++)
        {
            if (File.Exists(file) && File.ReadAllText(file).Contains(text)) break;
            Thread.Sleep(50);
        }
        return File.Exists(file) ? File.ReadAllText(file) : "";
    }

    [Fact]
    public void L1_ConvertService_converts_database_values()
    {
        var g = Guid.NewGuid();
        Assert.Equal(42, ConvertService.ConvertToInt("42"));
        Assert.True(ConvertService.ConvertToBool("true"));
        Assert.Equal(g, ConvertService.ConvertToGuid(g.ToString()));
        Assert.Equal(DayOfWeek.Friday, ConvertService.ConvertToEnum<DayOfWeek>("Friday"));
        Assert.Equal(new DateTime(2024, 3, 15, 8, 30, 0), ConvertService.ConvertToDateTime("2024-03-15 08:30:00"));
        Assert.Equal(12.5m, ConvertService.ConvertToDecimal(12.5));
        Assert.Equal(DbType.Int32, ConvertService.ConvertDbType(typeof(int)));
        Assert.Equal("BIT", ConvertService.ConvertToSqlType(typeof(bool)));
        Assert.Equal(DbType.Guid, ConvertService.String2DataType(ConvertService.DataType2String(DbType.Guid)));
    }

    [Fact]
    public void L2_DataCache_adds_gets_and_removes()
    {
        var cache = new DataCache<string>(false);
        cache.Add("a", "1");
        cache.Add("b", "2");
        Assert.Equal("1", cache.GetValue("a"));
        cache.Remove("a");
        Assert.Null(cache.GetValue("a"));
        Assert.Equal("2", cache.GetValue("b"));
        cache.RemoveAll();
        Assert.Null(cache.GetValue("b"));
    }

    [Fact]
    public void L2_DataCache_finds_a_present_key_while_another_thread_adds_and_removes()
    {
        var cache = new DataCache<string>(false);
        cache.Add("stay", "v");
        bool done = false;
        // The writer keeps adding k(i mod 500) and removing the key 250 ahead, changing the cache
        // constantly while never touching "stay".
        var writer = new Thread(() => { for (int i = 0; !done; i++) { cache.Add("k" + i % 500, "x"); cache.Remove("k" + (i + 250) % 500); } });
        writer.Start();
        int missed = 0;
        // 500000 reads race the writer, and any read that misses "stay" counts. The finally block
        // stops and joins the writer even if a read throws.
        try { for (int n = 0; n < 500000; n++) if (cache.GetValue("stay") != "v") missed++; }
        finally { done = true; writer.Join(); }
        Assert.Equal(0, missed);
    }

    [Fact]
    public void L3_DataTableEx_sorts_sums_groups_and_selects()
    {
        var dt = Orders();
        // Qty descending gives paper (10), then pen (5), then apple and pear tie at 3 and are
        // ordered by Name.
        Assert.Equal(new[] { "paper", "pen", "apple", "pear" }, dt.Sort("Qty desc, Name asc").AllRows().Select(r => (string)r["Name"]));
        Assert.Equal(21, dt.Sum(r => (int)r["Qty"]));
        Assert.Equal("food:2 office:2", string.Join(" ", dt.GroupRowsBy(r => (string)r["Kind"]).OrderBy(g => g.Key).Select(g => g.Key + ":" + g.Count())));
        Assert.Equal(2, dt.SelectRows(r => (int)r["Qty"] == 3).Count);
        // Treating rows as equal by Kind leaves one row per kind, so 2.
        Assert.Equal(2, dt.DistinctRows((a, b) => a["Kind"].Equals(b["Kind"])).Count);
        Assert.Equal("apple", dt.FirstRow("Kind = 'food'", "Name asc")["Name"]);
        // Only apple and pear have Qty < 5, and pear comes later in table order.
        Assert.Equal("pear", dt.LastRow(r => (int)r["Qty"] < 5)["Name"]);
        Assert.Equal(3, dt.Min(r => (int)r["Qty"]));
        Assert.Equal(10, dt.Max(r => (int)r["Qty"]));
    }

    [Fact]
    public void L4_Log_SaveLog_writes_the_dated_file_under_SystemLog()
    {
        string file = LogToTemp();
        Log.SaveLog("job L4 message");
        Assert.Contains("job L4 message", WaitForText(file, "job L4 message"));
    }

    [Fact]
    public void L4_Log_keeps_every_entry_of_messages_saved_together()
    {
        string file = LogToTemp();
        // Each message ends with its own "\n", so the file should hold one entry per line. size is
        // the total of all 200 entries' characters.
        for (int i = 0; i < 200; i++) Log.SaveLog("entry " + i + "\n");
        long size = Enumerable.Range(0, 200).Sum(i => ("entry " + i + "\n").Length);
        for (int i = 0; i < 100 && !(File.Exists(file) && new FileInfo(file).Length >= size); i++) Thread.Sleep(50); // no read while they write
        // Ordering by the number after the six-character "entry " prefix makes the check
        // independent of write order. It still fails on a lost or repeated entry.
        Assert.Equal(Enumerable.Range(0, 200).Select(i => "entry " + i), File.ReadAllLines(file).OrderBy(l => int.Parse(l.Substring(6))));
    }

    [Fact]
    public void L5_Utils_ini_value_round_trips_through_the_file()
    {
        string ini = IniTests.Fresh("ini-job");
        // A nonzero result is taken as success. The file is the INI name plus ".ini" in the base
        // directory.
        Assert.NotEqual(0, Utils.WriteToPrivateProfile(ini, "Server", "Url", "http://127.0.0.1:8080"));
        string text = File.ReadAllText(Path.Combine(Utils.GetBaseDirectory(), ini + ".ini"));
        Assert.Contains("[Server]", text);
        Assert.Contains("Url=http://127.0.0.1:8080", text);
        Assert.Equal("http://127.0.0.1:8080", Utils.ReadFromPrivateProfile(ini, "Server", "Url"));
    }

    [Fact]
    public void L6_WebUtils_builds_an_encoded_request_url()
    {
        var p = new Dictionary<string, string> { { "q", "a b&c" }, { "page", "2" } };
        // The space becomes "+" and "&" becomes "%26". Pairs follow the dictionary's insertion
        // order.
        Assert.Equal("http://h/s?q=a+b%26c&page=2", WebUtils.BuildRequestUrl("http://h/s", p));
    }

    [Fact]
    public void L7_ZipService_round_trips_string_and_DataTable()
    {
        string text = string.Concat(Enumerable.Repeat("租赁 rental ", 200));
        byte[] z = ZipService.CompressFromString(text);
        // 200 repeats of one short phrase must compress below the string's character count.
        Assert.True(z.Length < text.Length);
        Assert.Equal(text, ZipService.Decompress2String(z));
        var back = ZipService.Decompress2DataTable(ZipService.CompressFromDataTable(Orders()));
        Assert.Equal("Orders", back.TableName);
        Assert.Equal(new object[] { "paper", "office", 10 }, back.Rows[2].ItemArray);
    }
}
