/*
 * xUnit tests that pin down how ConvertService turns loose values into typed ones and maps CLR
 * types to database type names. Null, DBNull and unparsable input are expected to give an empty
 * value (0, false, "", Guid.Empty, DateTime.MinValue, the enum default), except that the enum and
 * Guid conversions throw on unknown non-empty text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonExtend;
using Xunit;

public class ConvertServiceTests
{
    public static IEnumerable<object[]> Missing => new[] { new object[] { null }, new object[] { DBNull.Value } };

    [Theory, MemberData(nameof(Missing))]
    public void Null_and_DBNull_give_the_empty_value(object value)
    {
        Assert.Equal(0, ConvertService.ConvertToInt(value));
        Assert.Equal(0, ConvertService.ConvertToInt(value, 0, 2));
        Assert.False(ConvertService.ConvertToBool(value));
        Assert.Equal("", ConvertService.ConvertToString(value));
        Assert.Equal(Guid.Empty, ConvertService.ConvertToGuid(value));
        Assert.Equal(0m, ConvertService.ConvertToDecimal(value));
        Assert.Equal(0m, ConvertService.ConvertToDecimal(value, 0, 2));
        Assert.Equal(DateTime.MinValue, ConvertService.ConvertToDateTime(value));
        Assert.Equal(default(DayOfWeek), ConvertService.ConvertToEnum<DayOfWeek>(value));
    }

    /// <summary>
    /// Worked cases: " 42 " is trimmed to 42; the text "2.5" gives 0, but the double 2.5 gives 2
    /// and 3.5 gives 4, so halves round to the even integer; 10000000000 exceeds Int32.MaxValue and
    /// gives 0.
    /// </summary>
    [Theory]
    [InlineData(" 42 ", 42)]
    [InlineData("   ", 0)]
    [InlineData("abc", 0)]
    [InlineData("2.5", 0)]
    [InlineData(2.5, 2)]
    [InlineData(3.5, 4)]
    [InlineData(10000000000L, 0)]
    public void ConvertToInt_turns_garbage_and_overflow_into_zero(object value, int expected)
    {
        Assert.Equal(expected, ConvertService.ConvertToInt(value));
    }

    /// <summary>
    /// Only "1" and "true" ("True" included), with spaces around allowed, count as true; "yes" and
    /// "0" give false.
    /// </summary>
    [Theory]
    [InlineData("1", true)]
    [InlineData(" 1 ", true)]
    [InlineData("True", true)]
    [InlineData(true, true)]
    [InlineData("false", false)]
    [InlineData("0", false)]
    [InlineData("yes", false)]
    [InlineData("", false)]
    public void ConvertToBool_accepts_1_and_true_only(object value, bool expected)
    {
        Assert.Equal(expected, ConvertService.ConvertToBool(value));
    }

    /// <summary>
    /// Slicing "20240315": start 4, count 2 reads "03", so 3; count -1 takes the rest, "0315";
    /// start -1 or 9 (past the eight characters) reads the whole string; start 8, count -1 reads
    /// nothing, so 0.
    /// </summary>
    [Theory]
    [InlineData(4, 2, 3)]
    [InlineData(4, -1, 315)]
    [InlineData(-1, 2, 20240315)]
    [InlineData(9, 2, 20240315)]
    [InlineData(8, -1, 0)]
    public void ConvertToInt_slices_start_and_count(int start, int count, int expected)
    {
        Assert.Equal(expected, ConvertService.ConvertToInt("20240315", start, count));
        Assert.Equal(expected, ConvertService.ConvertToDecimal("20240315", start, count));
    }

    [Theory]
    [InlineData("not a date")]
    [InlineData("")]
    [InlineData(5)]
    public void ConvertToDateTime_falls_back_to_MinValue(object value)
    {
        Assert.Equal(DateTime.MinValue, ConvertService.ConvertToDateTime(value));
    }

    /// <summary>
    /// Unlike the number conversions, bad text throws here; only empty text falls back to
    /// Guid.Empty, and "5" maps to Friday by its numeric value.
    /// </summary>
    [Fact]
    public void ConvertToEnum_and_Guid_reject_unknown_text()
    {
        Assert.Equal(DayOfWeek.Friday, ConvertService.ConvertToEnum<DayOfWeek>("5"));
        Assert.Throws<ArgumentException>(() => ConvertService.ConvertToEnum<DayOfWeek>("Caturday"));
        Assert.Throws<FormatException>(() => ConvertService.ConvertToGuid("not-a-guid"));
        Assert.Equal(Guid.Empty, ConvertService.ConvertToGuid(""));
    }

    /// <summary>
    /// Short and Guid map to their own DbType but to NVARCHAR(4000), and decimal and double both
    /// give FLOAT.
    /// </summary>
    [Theory]
    [InlineData(typeof(short), DbType.Int16, "NVARCHAR(4000)")]
    [InlineData(typeof(long), DbType.Int64, "BIGINT")]
    [InlineData(typeof(int), DbType.Int32, "INT")]
    [InlineData(typeof(bool), DbType.Boolean, "BIT")]
    [InlineData(typeof(DateTime), DbType.DateTime, "DATETIME")]
    [InlineData(typeof(decimal), DbType.Decimal, "FLOAT")]
    [InlineData(typeof(double), DbType.Double, "FLOAT")]
    [InlineData(typeof(Guid), DbType.Guid, "NVARCHAR(4000)")]
    [InlineData(typeof(byte[]), DbType.Binary, "Image")]
    [InlineData(typeof(string), DbType.String, "NVARCHAR(4000)")]
    public void Clr_types_map_to_DbType_and_sql_type(Type type, DbType dbType, string sqlType)
    {
        Assert.Equal(dbType, ConvertService.ConvertDbType(type));
        Assert.Equal(sqlType, ConvertService.ConvertToSqlType(type));
    }

    [Fact]
    public void ConvertDbType_throws_for_unlisted_types()
    {
        // Nullable and enum types are not matched to an underlying type.
        Assert.Throws<ArgumentOutOfRangeException>(() => ConvertService.ConvertDbType(typeof(int?)));
        Assert.Throws<ArgumentOutOfRangeException>(() => ConvertService.ConvertDbType(typeof(DayOfWeek)));
    }

    [Fact]
    public void DbType_names_round_trip_and_unknowns_become_String()
    {
        // These three have no name of their own and come back as "DbType.String".
        var unlisted = new[] { DbType.DateTime2, DbType.DateTimeOffset, DbType.Xml };
        foreach (DbType t in Enum.GetValues(typeof(DbType)))
        {
            string name = ConvertService.DataType2String(t);
            DbType expected = Array.IndexOf(unlisted, t) >= 0 ? DbType.String : t;
            Assert.Equal(expected == t ? "DbType." + t : "DbType.String", name);
            // Upper-cased names must parse back, so matching ignores case; a name without the
            // "DbType." prefix, as with "Int32", gives String.
            Assert.Equal(expected, ConvertService.String2DataType(name.ToUpperInvariant()));
        }
        Assert.Equal(DbType.String, ConvertService.String2DataType("Int32"));
    }

    /// <summary>
    /// Seconds are ignored, a non-numeric part gives 0 on its own, and a missing minute gives 0.
    /// </summary>
    [Theory]
    [InlineData("08:30:15", 8, 30)]
    [InlineData("ab:30", 0, 30)]
    [InlineData("7", 7, 0)]
    public void ParseTime_reads_hour_and_minute(string time, int hour, int minute)
    {
        ConvertService.ParseTime(time, out int h, out int m);
        Assert.Equal(hour, h);
        Assert.Equal(minute, m);
    }
}
