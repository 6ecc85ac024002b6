using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ComputerLesseeClient.Class;
using RentalServer;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComputerLesseeClient.Tests
{
    [CollectionDefinition("client")]
    public class ClientCollection : ICollectionFixture<UiThread> { }

    /// <summary>The forms' thread: one message loop for all tests, as the program has one.</summary>
    public sealed class UiThread : IDisposable
    {
        public static Form Host;

        public UiThread()
        {
            var ready = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => Console.WriteLine("[UI exception] " + e.Exception);
                Host = new Form { Text = "tests", ShowInTaskbar = false };
                Host.Load += (s, e) => ready.Set();
                Application.Run(Host);
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.Wait();
        }

        public void Dispose() { Host.BeginInvoke(new Action(Host.Close)); }
    }

    /// <summary>Each test: a fresh stand-in server on free loopback ports, GlobalObject pointed at it as
    /// Program.Main does, the tips and dialog lines captured from Console, the server's own lines apart.</summary>
    [Collection("client")]
    public abstract class ClientTest : IDisposable
    {
        protected const string M1 = "13800000001", M2 = "13800000002";
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Type ProgramType = typeof(frmMain).Assembly.GetType("ComputerLesseeClient.Program");
        readonly StringWriter tips = new StringWriter(), srv = new StringWriter();
        readonly TextWriter tipsOut, oldOut = Console.Out;
        readonly List<System.Windows.Forms.Timer> answerers = new List<System.Windows.Forms.Timer>();
        readonly List<IDisposable> servers = new List<IDisposable>();
        int unanswered;

        protected ClientTest()
        {
            tipsOut = TextWriter.Synchronized(tips);
            Console.SetOut(tipsOut);
            string api, upd;
            Serve(null, out api, out upd);
            GlobalObject.ServerUrl = api.TrimEnd('/');
            GlobalObject.AutoUpadterUrl = upd + "AutoUpdaterLesseeClient.xml";
            GlobalObject.Token = "1";
            GlobalObject.VIP = GlobalObject.QQ = GlobalObject.WeChat = GlobalObject.AliNick = null;
            GlobalObject.VIPType = 0;
            // Each test starts like a first run: frmTour's settings of an earlier test are gone.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"));
        }

        /// <summary>Starts a stand-in server (seeded from dataDir, or the copy beside the tests).</summary>
        protected StubServer Serve(string dataDir, out string api, out string upd)
        {
            int apiPort = FreePort(), updPort;
            while ((updPort = FreePort()) == apiPort) { }
            api = "http://127.0.0.1:" + apiPort + "/";
            upd = "http://127.0.0.1:" + updPort + "/";
            var s = new StubServer(api, upd, dataDir) { Output = TextWriter.Synchronized(srv) };
            s.Start();
            servers.Add(s);
            return s;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>What the member saw: the tip and dialog lines.</summary>
        protected string Tips { get { lock (tipsOut) return tips.ToString(); } }

        /// <summary>What the server printed: SMS codes, scan URLs, log records.</summary>
        protected string Srv { get { lock (srv) return srv.ToString(); } }

        public void Dispose()
        {
            try
            {
                Ui(() =>
                {
                    answerers.ForEach(t => t.Dispose());
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f != UiThread.Host && f.GetType().Name != "TipForm") f.Dispose();
                });
            }
            finally
            {
                servers.ForEach(s => s.Dispose());
                Console.SetOut(oldOut);
            }
        }

        /// <summary>Runs on the forms' thread; a thread stuck in an unanswered dialog fails the test.</summary>
        protected void Ui(Action a)
        {
            if (!UiThread.Host.InvokeRequired) { a(); return; }
            Exception ex = null;
            var r = UiThread.Host.BeginInvoke(new Action(() => { try { a(); } catch (Exception e) { ex = e; } }));
            if (!r.AsyncWaitHandle.WaitOne(30000))
            {
                UiThread.Host.BeginInvoke(new Action(() =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.Cancel;
                }));
                throw new TimeoutException("forms' thread stuck (dialog not answered?); tips:\n" + Tips);
            }
            while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            if (ex != null) ExceptionDispatchInfo.Capture(ex).Throw();
        }

        protected T Ui<T>(Func<T> f)
        {
            T r = default(T);
            Ui(() => { r = f(); });
            return r;
        }

        protected void Until(Func<bool> done, string what, int ms = 10000)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); !Ui(done); Thread.Sleep(50))
                if (DateTime.Now > end) Assert.Fail("timed out waiting for " + what + "; tips:\n" + Tips + "\nserver:\n" + Srv);
        }

        // ---- the client's private parts, by name ----
        protected static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, All).GetValue(o); }

        protected static void Set(object o, string field, object value) { o.GetType().GetField(field, All).SetValue(o, value); }

        protected static object Call(object o, string method, params object[] args)
        {
            var t = o as Type ?? o.GetType();
            return t.GetMethod(method, All).Invoke(o is Type ? null : o, args);
        }

        protected static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        protected static void Enter(object form, string field, string text) { Get<Control>(form, field).Text = text; }

        protected static T Find<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                var r = x as T ?? Find<T>(x);
                if (r != null) return r;
            }
            return null;
        }

        // ---- modal dialogs ----
        protected sealed class Step { public Func<Form, bool> Is; public Action<Form> Do; }

        protected static Step On<T>(Action<T> act) where T : Form { return new Step { Is = f => f is T, Do = f => act((T)f) }; }

        /// <summary>ShowAskDialog's (and ShowWarningDialog's) UIMessageForm: 确定 or 取消.</summary>
        protected static Step Ask(bool ok) { return On<UIMessageForm>(f => Press(f, ok ? "btnOK" : "btnCancel")); }

        protected static Step Box(DialogResult r) { return new Step { Is = f => f.GetType().Name == "MessageBoxForm", Do = f => f.DialogResult = r }; }

        protected static void Press(Form f, string button) { ((Button)f.Controls.Find(button, true)[0]).PerformClick(); }

        /// <summary>Answers, in order, the modal dialogs that the next actions open: a WinForms timer looks in
        /// Application.OpenForms for the open modal form each step accepts and posts the step to it (posted, so
        /// that a step opening a further dialog leaves the timer free to answer that one too).</summary>
        protected void Answer(params Step[] steps)
        {
            Interlocked.Add(ref unanswered, steps.Length);
            Ui(() =>
            {
                int i = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (i == steps.Length) return;
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.DialogResult == DialogResult.None && steps[i].Is(x));
                    if (f == null) return;
                    var step = steps[i++];
                    f.BeginInvoke(new Action(() => { Interlocked.Decrement(ref unanswered); step.Do(f); }));
                };
                answerers.Add(timer);
                timer.Start();
            });
        }

        protected void Answered() { Until(() => unanswered == 0, "the dialogs"); }

        // ---- the program's joins ----
        /// <summary>Program.Frm_OnLogin, as the login form calls it.</summary>
        protected bool Login(string user, string password = "abc12345")
        {
            return Ui(() => (bool)Call(ProgramType, "Frm_OnLogin", user, password));
        }

        protected frmMain ShowMain() { return Ui(() => { var m = new frmMain(); m.Show(); return m; }); }

        /// <summary>Logs in, opens frmMain and clicks a header button; returns the page it shows.</summary>
        protected T Page<T>(string button, string user = M1) where T : Control
        {
            Assert.True(Login(user));
            // The seeded member 1 has no contacts yet, for which frmMain would first ask (job C3).
            if (user == M1) GlobalAgent.ModifyVIPInfo("10000", "", "");
            var main = ShowMain();
            return Ui(() => { Call(main, "btn_Click", Get<Control>(main, button), EventArgs.Empty); return Find<T>(main); });
        }

        protected static DataGridView Grid(object page) { return Get<DataGridView>(page, "uiDataGridView1"); }

        protected static DataGridViewRow Row(DataGridView g, string compID)
        {
            return g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["机器编号"].Value) == compID);
        }

        /// <summary>The text a cell shows (CellFormatting applied).</summary>
        protected string Cell(DataGridView g, string compID, string column)
        {
            return Ui(() => Convert.ToString(Row(g, compID).Cells[column].FormattedValue));
        }

        /// <summary>A click on a cell: it becomes current, then the page's CellClick handler.</summary>
        protected void ClickCell(object page, string compID, string column)
        {
            Ui(() =>
            {
                var g = Grid(page);
                var c = Row(g, compID).Cells[column];
                g.CurrentCell = c;
                Call(page, "uiDataGridView1_CellClick", g, new DataGridViewCellEventArgs(c.ColumnIndex, c.RowIndex));
            });
        }

        protected static int Count(string text, string part)
        {
            int n = 0;
            for (int i = text.IndexOf(part, StringComparison.Ordinal); i >= 0; i = text.IndexOf(part, i + 1, StringComparison.Ordinal)) n++;
            return n;
        }
    }
}
