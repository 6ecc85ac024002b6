/*
 * Covers the rest of CommonExtend: Log's exception and explicit-file overloads, INI reading and
 * writing through Utils, and the Utils and WebUtils helpers. Those helpers cover signing,
 * generated values, images, the registry, network addresses and URL building. LogTests joins
 * JobTests in the "Log" collection because both redirect the static Log. IniTests.Fresh is also
 * used by JobTests. The registry and network test depends on the machine: it writes under the
 * current user's keys and expects an IPv4 address.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CommonExtend;
using Xunit;

[Collection("Log")]
public class LogTests
{
    [Fact]
    public void SaveLog_with_exception_writes_title_error_and_message()
    {
        string file = JobTests.LogToTemp();
        Log.SaveLog("标题A", new InvalidOperationException("boom"), "消息B");
        string text = JobTests.WaitForText(file, "消息B");
        // Title, exception message and message each appear on their own labelled line.
        Assert.Contains("标题：标题A", text);
        Assert.Contains("异常：boom", text);
        Assert.Contains("消息：消息B", text);
    }

    [Fact]
    public void SaveLogFile_appends_to_the_given_file_at_once()
    {
        string file = Path.Combine(Path.GetTempPath(), "ce-" + Guid.NewGuid().ToString("N") + ".txt");
        // SaveLogFile's output is read back right away with no polling. Successive calls append
        // with no separator between them.
        Log.SaveLogFile("a", file);
        Log.SaveLogFile("b", file);
        Assert.Equal("ab", File.ReadAllText(file));
        Log.SaveLogFile("T", "M", file);
        // The two-string overload writes labelled lines, each ending in Environment.NewLine.
        // StartsWith allows anything to follow.
        Assert.StartsWith("ab标题：T" + Environment.NewLine + "消息：M" + Environment.NewLine, File.ReadAllText(file));
        File.Delete(file);
    }
}

public class IniTests
{
    // A fixed INI name in the base directory, removed first so each run starts clean.
    internal static string Fresh(string ini)
    {
        // File.Delete does nothing when the file is absent, so a first run needs no setup.
        File.Delete(Path.Combine(Utils.GetBaseDirectory(), ini + ".ini"));
        return ini;
    }

    [Fact]
    public void Missing_file_section_or_key_reads_empty()
    {
        string ini = Fresh("ini-missing");
        // A missing file, key or section reads as "", not null.
        Assert.Equal("", Utils.ReadFromPrivateProfile(ini, "S", "K"));
        Utils.WriteToPrivateProfile(ini, "S", "K", "v");
        Assert.Equal("", Utils.ReadFromPrivateProfile(ini, "S", "Other"));
        Assert.Equal("", Utils.ReadFromPrivateProfile(ini, "Other", "K"));
    }

    [Fact]
    public void Overwriting_a_key_keeps_one_line_and_sections_stay_apart()
    {
        string ini = Fresh("ini-overwrite");
        Utils.WriteToPrivateProfile(ini, "Tour", "Interval", "5");
        Utils.WriteToPrivateProfile(ini, "Login", "Interval", "60");
        Utils.WriteToPrivateProfile(ini, "Tour", "Interval", "10");
        Utils.WriteToPrivateProfile(ini, "Tour", "Quality", "80");
        Assert.Equal("10", Utils.ReadFromPrivateProfile(ini, "Tour", "Interval"));
        Assert.Equal("80", Utils.ReadFromPrivateProfile(ini, "Tour", "Quality"));
        Assert.Equal("60", Utils.ReadFromPrivateProfile(ini, "Login", "Interval"));
        var lines = File.ReadAllLines(Path.Combine(Utils.GetBaseDirectory(), ini + ".ini"));
        // Exactly two Interval lines remain: Tour's, overwritten in place from 5 to 10, and
        // Login's.
        Assert.Equal(2, lines.Count(l => l.StartsWith("Interval=")));
    }

    [Fact]
    public void Path_overload_reads_a_hand_written_file_and_cuts_at_499_chars()
    {
        string dir = Path.Combine(Path.GetTempPath(), "ce-ini-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Written by hand with spaces around "=" and "\n" line ends. The test expects a trimmed
        // value, section and key names matched regardless of case, and the 600-character value cut
        // to 499.
        File.WriteAllText(Path.Combine(dir, "Config.ini"), "[Main]\nName = 电脑 \nLong=" + new string('x', 600) + "\n");
        // This overload takes a directory and the file name without ".ini".
        Assert.Equal("电脑", Utils.ReadFromPrivateProfile(dir, "Config", "main", "NAME"));
        Assert.Equal(499, Utils.ReadFromPrivateProfile(dir, "Config", "Main", "Long").Length);
    }
}

public class UtilsTests
{
    [Fact]
    public void SignEx_sorts_keys_ordinally_and_skips_empty_values()
    {
        // "d" has an empty value and is left out. Ordinal order puts uppercase "C" before "a" and
        // "b", giving C3a1b2.
        var p = new Dictionary<string, string> { { "b", "2" }, { "a", "1" }, { "C", "3" }, { "d", "" } };
        // MD5("s" + "C3a1b2" + "body" + "s"), computed outside .NET
        Assert.Equal("F8684B75E942C5E16C82406948B90271", Utils.SignEx(p, "body", "s"));
    }

    [Fact]
    public void Generated_values_have_their_formats()
    {
        string pwd = Utils.MakePassword(64);
        Assert.Matches("^[a-zA-Z0-9]{64}$", pwd);
        Assert.Equal("", Utils.MakePassword(0));
        // Unix seconds. The ±2 s allows for the clock moving between the two reads.
        Assert.InRange(Utils.GetTimestamp() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 2);
        // 32 lowercase hex digits with no dashes.
        Assert.Matches("^[0-9a-f]{32}$", Utils.NewGuid());
        Assert.Equal(DateTime.Now, DateTime.Parse(Utils.DateTimeNowString()), TimeSpan.FromSeconds(2));
    }

    [Fact]
    public void Image_bytes_read_from_file_and_back_to_an_image()
    {
        string file = Path.Combine(Path.GetTempPath(), "ce-" + Guid.NewGuid().ToString("N") + ".png");
        // GetImgBytes must return the PNG file's bytes unchanged, and ByteArrayToImage must decode
        // them back to 7 × 3.
        using (var bmp = new Bitmap(7, 3)) bmp.Save(file, ImageFormat.Png);
        byte[] bytes = Utils.GetImgBytes(file);
        Assert.Equal(File.ReadAllBytes(file), bytes);
        using (var img = Utils.ByteArrayToImage(bytes))
            Assert.Equal(new Size(7, 3), img.Size);
        File.Delete(file);
    }

    [Fact]
    public void Registry_and_network_helpers_work_here()
    {
        // A GUID-named parent keeps runs apart. The cleanup at the end removes the whole tree
        // under HKCU\Software.
        string parent = "CommonExtendTests" + Guid.NewGuid().ToString("N");
        // An absent value returns the default that was passed in.
        Assert.Equal("dflt", Utils.GetRegeditValue(parent + "\\App", "Missing", "dflt"));
        Utils.SetRegeditValue(parent + "\\App", "Interval", 42);
        Assert.Equal(42, Utils.GetRegeditValue(parent + "\\App", "Interval", 0));
        Utils.DeleteRegSubKey(parent, "App");
        // Once subkey App is deleted, the read falls back to the default 0.
        Assert.Equal(0, Utils.GetRegeditValue(parent + "\\App", "Interval", 0));
        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\" + parent, false);

        var ipv4 = new Regex(@"^(\d{1,3}\.){3}\d{1,3}$");
        Assert.Matches(ipv4, Utils.GetIPv4Address());
        string gateway = Utils.GetDefaultIPGateway();
        // The gateway may be "" on a machine without one.
        Assert.True(gateway == "" || ipv4.IsMatch(gateway), gateway);
        // Twelve uppercase hex digits with no separators, or "".
        Assert.Matches("^([0-9A-F]{12})?$", Utils.GetMacAddress());
    }
}

public class WebUtilsTests
{
    /// <summary>
    /// An existing "?" or trailing "&amp;" is not doubled, empty or null parts are skipped, and no
    /// "?" is added when nothing remains.
    /// </summary>
    [Theory]
    [InlineData("http://h/s?x=0", "a=1", "b=2", "http://h/s?x=0&a=1&b=2")]
    [InlineData("http://h/s?", "a=1", "b=2", "http://h/s?a=1&b=2")]
    [InlineData("http://h/s?x=0&", "a=1", "b=2", "http://h/s?x=0&a=1&b=2")]
    [InlineData("http://h/s", "", "b=2", "http://h/s?b=2")]
    [InlineData("http://h/s", null, "", "http://h/s")]
    public void BuildRequestUrl_picks_the_right_separator(string url, string q1, string q2, string expected)
    {
        Assert.Equal(expected, WebUtils.BuildRequestUrl(url, q1, q2));
    }

    [Fact]
    public void BuildQuery_skips_empty_pairs_and_encodes_values_only()
    {
        var p = new Dictionary<string, string> { { "", "x" }, { "k", "" }, { "n", null }, { "名", "值 /" } };
        // Pairs with an empty key, empty value or null value are dropped. The key stays as
        // written, while the value is UTF-8 percent-encoded with lowercase hex and a space as "+".
        Assert.Equal("名=%e5%80%bc+%2f", WebUtils.BuildQuery(p));
        // An empty dictionary gives null, not "".
        Assert.Null(WebUtils.BuildQuery(new Dictionary<string, string>()));
        Assert.Equal("http://h/s", WebUtils.BuildRequestUrl("http://h/s", new Dictionary<string, string> { { "k", "" } }));
        // With null or all-empty parameters, the URL gets no "?".
        Assert.Equal("http://h/s", WebUtils.BuildRequestUrl("http://h/s", (IDictionary<string, string>)null));
    }
}
