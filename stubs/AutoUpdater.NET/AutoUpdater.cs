// Stand-in for AutoUpdater.NET (AutoUpdaterDotNET.AutoUpdater), written from its callers (Program.cs, frmMain.cs).
// Start reads <item><version/><url/><changelog/><mandatory/></item> in the background; when its version is newer
// than the entry assembly's it asks the user, and on Yes downloads the url to a temp file, starts it and exits.
// Same or older version: nothing. Errors: silent.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        static int _busy; // one check/question at a time (frmMain calls Start from a timer)

        public static void Start(string appCastUrl)
        {
            if (Interlocked.Exchange(ref _busy, 1) == 1) return;
            new Thread(() => { try { Check(appCastUrl); } catch { } finally { _busy = 0; } }) { IsBackground = true }.Start();
        }

        static void Check(string url)
        {
            XElement item;
            using (var wc = new WebClient()) item = XDocument.Parse(wc.DownloadString(url)).Root;
            if (item.Name != "item") item = item.Element("item");
            var latest = new Version((string)item.Element("version"));
            var current = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (latest <= current) return;
            string text = string.Format("有新版本 {0} 可用，当前版本 {1}。\n\n{2}\n\n是否现在更新？", latest, current,
                (string)item.Element("changelog"));
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            Func<DialogResult> ask = () => MessageBox.Show(owner, text, "有可用更新", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            var answer = owner != null && owner.IsHandleCreated ? (DialogResult)owner.Invoke(ask) : ask();
            Console.WriteLine("AutoUpdater: update to version {0} offered (current {1}), answer: {2}", latest, current, answer);
            if (answer != DialogResult.Yes) return;
            string link = (string)item.Element("url");
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(link).LocalPath) is string n && n != "" ? n : "update.exe");
            using (var wc = new WebClient()) wc.DownloadFile(link, file);
            Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            Application.Exit();
            Environment.Exit(0);
        }
    }
}
