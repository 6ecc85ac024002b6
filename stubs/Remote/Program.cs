// Stand-in for the Radmin viewer (Remote\Radmin\Radmin.exe, "/connect:host:port /8bpp /updates:10 [/noinput]") and the
// 向日葵 client (Remote\SunloginClient\SunloginClient.exe, "--mod=fastcontrol --fastcode=ID --pwd=PWD") that
// MachineGeneric starts. One program copied under both names: it prints the name it was started as and its
// arguments, and shows a window saying which machine it was asked to open.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        bool sun = name.IndexOf("sunlogin", StringComparison.OrdinalIgnoreCase) >= 0;
        string raw = string.Join(" ", args);
        Console.WriteLine("{0} started with: {1}", name, raw);
        Console.Out.Flush();
        string target;
        if (sun)
        {
            string id = args.Where(a => a.StartsWith("--fastcode=")).Select(a => a.Substring(11)).FirstOrDefault();
            target = "向日葵识别码: " + (id ?? "(none)");
        }
        else
        {
            string c = args.Where(a => a.StartsWith("/connect:")).Select(a => a.Substring(9)).FirstOrDefault() ?? "";
            int i = c.LastIndexOf(':');
            target = i > 0 ? "主机: " + c.Substring(0, i) + "   端口: " + c.Substring(i + 1) : "主机: " + (c == "" ? "(none)" : c);
        }
        Application.EnableVisualStyles();
        var form = new Form
        {
            Text = (sun ? "向日葵远程控制" : "Radmin 查看器") + " (stand-in)",
            ClientSize = new Size(480, 160),
            StartPosition = FormStartPosition.CenterScreen
        };
        form.Controls.Add(new Label
        {
            Dock = DockStyle.Fill,
            Padding = new Padding(12),
            Font = new Font(FontFamily.GenericSansSerif, 11f),
            Text = "请求打开的机器 / machine asked for:\n" + target + "\n\n程序 / program: " + name + "\n参数 / arguments:\n" + raw
        });
        Application.Run(form);
    }
}
