/*
 * Tests CommonExtend's DataCache expiry, the DataTableEx extensions on DataTable and DataRow, and
 * ZipService's compress and decompress pairs. JobTests.Orders serves as the shared four-row sample
 * table. Each test builds its own data, so the tests share no state. The cache test polls with
 * sleeps because the expired entry is removed by the cache itself, not by any call the test makes.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CommonExtend;
using CommonExtend.DataTableEx;
using Xunit;

public class DataCacheTests
{
    [Fact]
    public void Clear_thread_drops_expired_entries_and_keeps_live_ones()
    {
        // A negative timeout makes entries expired as soon as they are added. The manual cache,
        // built with false, is the control: its equally expired entry must still be readable at
        // the end.
        var cache = new DataCache<string>(true) { CacheTimeOut = TimeSpan.FromSeconds(-1) };
        var manual = new DataCache<string>(false) { CacheTimeOut = TimeSpan.FromSeconds(-1) };
        cache.Add("old", "x");
        manual.Add("old", "x");
        // The timeout is raised only after "old" is added, so one cache holds one expired and one
        // live entry, and the purge must tell them apart rather than empty everything.
        cache.CacheTimeOut = TimeSpan.FromMinutes(30);
        cache.Add("fresh", "y");
        // The clear thread passes once at start, then once a minute.
        for (int i = 0; i < 140 && cache.GetValue("old") != null; i++) Thread.Sleep(500);
        // The loop above allows 140 × 500 ms = 70 s, which covers one minute-interval pass with
        // slack. If time runs out, this assertion reports it.
        Assert.Null(cache.GetValue("old"));
        Assert.Equal("y", cache.GetValue("fresh"));
        Assert.Equal("x", manual.GetValue("old"));
    }
}

public class TableTests
{
    [Fact]
    public void CopyTo_skips_missing_columns_and_copies_every_row()
    {
        // "Missing" matches no Orders column and is dropped. The other names keep their given
        // order, and their column types and the table name carry over.
        var copy = JobTests.Orders().CopyTo("Qty", "Missing", "Name");
        Assert.Equal(new[] { "Qty", "Name" }, copy.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(typeof(int), copy.Columns["Qty"].DataType);
        Assert.Equal(4, copy.Rows.Count);
        // Orders row 2 is ("paper", "office", 10), so projecting Qty then Name gives {10,
        // "paper"}.
        Assert.Equal(new object[] { 10, "paper" }, copy.Rows[2].ItemArray);
        Assert.Equal("Orders", copy.TableName);
    }

    [Fact]
    public void Row_CopyTo_copies_named_columns_with_optional_convertor()
    {
        var src = JobTests.Orders();
        // Clone copies only the schema. The starting values t, k, 0 show which cells each copy
        // overwrites.
        var target = src.Clone().Rows.Add("t", "k", 0);
        src.Rows[0].CopyTo(target, "Name");
        Assert.Equal(new object[] { "pen", "k", 0 }, target.ItemArray);
        // The convertor sees each copied value: row 2's Qty 10 becomes 20, Kind "office" passes
        // through, and Name keeps "pen" from the earlier copy.
        src.Rows[2].CopyTo(target, v => v is int n ? n * 2 : v, "Qty", "Kind");
        Assert.Equal(new object[] { "pen", "office", 20 }, target.ItemArray);
        // Unlike the table CopyTo, the row CopyTo throws ArgumentException on an unknown column
        // name.
        Assert.Throws<ArgumentException>(() => src.Rows[0].CopyTo(target, "Missing"));
    }

    [Fact]
    public void Empty_table_gives_null_rows_zero_sum_and_throws_on_value_min_max()
    {
        var dt = JobTests.Orders().Clone();
        Assert.Null(dt.FirstRow());
        Assert.Null(dt.LastRow());
        Assert.Null(dt.FirstRow("Qty > 0"));
        Assert.Equal(0, dt.Sum(r => (int)r["Qty"]));
        // Nullable selectors give null on an empty table, while the non-nullable ones below throw,
        // as LINQ Min and Max do on an empty sequence.
        Assert.Null(dt.Min(r => (int?)r["Qty"]));
        Assert.Null(dt.Max(r => r["Name"] as string));
        Assert.Throws<InvalidOperationException>(() => dt.Min(r => (int)r["Qty"]));
        Assert.Throws<InvalidOperationException>(() => dt.Max(r => (int)r["Qty"]));
    }

    [Fact]
    public void Sort_returns_a_new_table_and_leaves_the_source_order()
    {
        var dt = JobTests.Orders();
        // Kind ascending puts food before office, then Qty descending gives 3, 3 and 10, 5. The
        // food rows tie at Qty 3.
        var sorted = dt.Sort("Kind asc, Qty desc");
        Assert.Equal(new[] { "food", "food", "office", "office" }, sorted.AllRows().Select(r => (string)r["Kind"]));
        Assert.Equal(new[] { 3, 3, 10, 5 }, sorted.AllRows().Select(r => (int)r["Qty"]));
        Assert.Equal(new[] { "pen", "apple", "paper", "pear" }, dt.AllRows().Select(r => (string)r["Name"]));
    }
}

public class ZipServiceTests
{
    /// <summary>
    /// Builds a DataSet with a generated Items table (int, string, DateTime) of the given size plus
    /// Orders. The non-ASCII text checks that string encoding survives.
    /// </summary>
    static DataSet BigSet(int rows)
    {
        var ds = new DataSet("Big");
        var dt = ds.Tables.Add("Items");
        dt.Columns.Add("Id", typeof(int));
        dt.Columns.Add("Text", typeof(string));
        dt.Columns.Add("When", typeof(DateTime));
        for (int i = 0; i < rows; i++) dt.Rows.Add(i, "机器 " + i, new DateTime(2024, 1, 1).AddMinutes(i));
        ds.Tables.Add(JobTests.Orders());
        return ds;
    }

    [Fact]
    public void Big_data_and_DataSet_round_trip_smaller()
    {
        var ds = BigSet(20000);
        byte[] big = ZipService.CompressBigData(ds);
        byte[] set = ZipService.CompressFromDataSet(ds);
        // Both formats go through identical assertions, including the last row, index 19999.
        foreach (var back in new[] { ZipService.DecompressBigData(big), ZipService.Decompress2DataSet(set) })
        {
            Assert.Equal(2, back.Tables.Count);
            Assert.Equal(20000, back.Tables["Items"].Rows.Count);
            Assert.Equal(new object[] { 19999, "机器 19999", new DateTime(2024, 1, 1).AddMinutes(19999) }, back.Tables["Items"].Rows[19999].ItemArray);
            Assert.Equal(typeof(int), back.Tables["Orders"].Columns["Qty"].DataType);
        }
        // 20000 * 20 = 400000 bytes, i.e. under 20 bytes per row.
        Assert.True(big.Length < 20000 * 20, "big " + big.Length);
        Assert.True(set.Length < 20000 * 20, "set " + set.Length);
    }

    [Fact]
    public void Empty_string_and_null_inputs_round_trip()
    {
        // An empty string round-trips to "", while null given to any of the eight methods yields
        // null.
        Assert.Equal("", ZipService.Decompress2String(ZipService.CompressFromString("")));
        Assert.All(new object[] { ZipService.CompressFromString(null), ZipService.CompressFromDataTable(null),
            ZipService.CompressFromDataSet(null), ZipService.CompressBigData(null), ZipService.Decompress2String(null),
            ZipService.Decompress2DataTable(null), ZipService.Decompress2DataSet(null), ZipService.DecompressBigData(null) }, Assert.Null);
    }

    [Fact]
    public void Decompress_refuses_types_outside_System_Data()
    {
        // Builds a BinaryFormatter graph inside raw Deflate that holds an ArrayList rather than a
        // System.Data type. ToArray runs after the DeflateStream is disposed, so the final block
        // is written. MemoryStream.ToArray still works on a closed stream.
        var ms = new MemoryStream();
        using (var zip = new DeflateStream(ms, CompressionMode.Compress))
            new BinaryFormatter().Serialize(zip, new System.Collections.ArrayList { "x" });
        Assert.Throws<SerializationException>(() => ZipService.Decompress2DataTable(ms.ToArray()));
    }
}
