/*
 * Drives the lessee client's forms through their event handlers, with one test per client job, and
 * checks each result three ways: the form's own state, the messages gathered in Tips, and the
 * server's record in Srv or a fresh GlobalAgent call. Answers for the dialogs a handler opens are
 * queued with Answer before the handler runs, in the order those dialogs appear. Most tests log in
 * as M1 or M2 before opening a page. Several tests change server data through GlobalAgent partway
 * through, or read back through it what a handler sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComputerLesseeClient.Class;
using ComputerLesseeClient.Entity;
using ComputerLesseeClient.Forms;
using Sunny.UI;
using Xunit;

namespace ComputerLesseeClient.Tests
{
    /// <summary>One test per client job C1–C15, through the forms' handlers as the program joins them.</summary>
    public class JobTests : ClientTest
    {
        /// <summary>
        /// The three rows cover empty fields, which are refused before any server call, a wrong
        /// password, which the server refuses, and the correct password for M1.
        /// </summary>
        [Theory]
        [InlineData("", "", "[Error] 账号和密码不能为空!", false)]
        [InlineData(M1, "wrong123", "[Error] 账号或密码错误", false)]
        [InlineData(M1, "abc12345", null, true)]
        public void C1_Login(string user, string password, string tip, bool loggedIn)
        {
            var frm = Ui(() => new UILoginRegForm());
            Ui(() =>
            {
                // The OnLogin event is wired to the Login helper, so pressing the login button
                // reaches the server along the same path the program uses.
                frm.OnLogin += (u, p) => Login(u, p);
                Enter(frm, "txtUser", user);
                Enter(frm, "txtPassword", password);
                Click(frm, "btnLogin_Click");
            });
            // IsLogin stays false for both failing rows, so a refused login leaves no session
            // behind.
            Assert.Equal(loggedIn, frm.IsLogin);
            if (tip != null) Assert.Contains(tip, Tips);
            // GetVIPInfo returns Code 0 only when the session from the login is usable.
            if (loggedIn) Assert.Equal(0, GlobalAgent.GetVIPInfo().Code); // the token the login gave works
        }

        [Fact]
        public void C2_RegisterWithSmsCodeThenLogIn()
        {
            const string phone = "13900000009";
            var reg = Ui(() => new frmReg());
            Ui(() => { Enter(reg, "txtPhone", phone); Click(reg, "btnSendCode_Click"); });
            Assert.Contains("[Ok] 发送成功", Tips);
            // The server records each SMS as 短信, the phone and a six-digit code, and the regex
            // reads that code back; Groups[1] is empty if no such line exists.
            string code = Regex.Match(Srv, "短信 " + phone + @" (\d{6})").Groups[1].Value;
            Ui(() =>
            {
                Enter(reg, "txtCode", code);
                Enter(reg, "txtPwd", "abc12345");
                Enter(reg, "txtRePwd", "abc12345");
                Click(reg, "btnReg_Click");
            });
            Assert.Contains("[Ok] 注册成功", Tips);
            // A successful registration closes the dialog with DialogResult.Yes, and the new
            // account can then log in with the password it was given.
            Assert.Equal(DialogResult.Yes, reg.DialogResult);
            Assert.True(Login(phone, "abc12345"));
        }

        [Fact]
        public void C3_MainWindowLoadsMemberAndAsksForContacts()
        {
            Assert.True(Login(M1));
            bool cancelEnabled = true;
            // Two contact dialogs are answered in turn. The first presses OK with no contact
            // filled in, which is refused, and records whether Cancel was enabled. The second
            // fills in WeChat and is accepted.
            Answer(On<frmModifyInfo>(f => { cancelEnabled = f.ButtonCancelEnabled; Press(f, "btnOK"); }),
                   On<frmModifyInfo>(f => { Enter(f, "txtWeChat", "zs_wx"); Press(f, "btnOK"); }));
            var main = ShowMain();
            Answered();
            // Cancel is disabled, so the member cannot close the contacts dialog without giving a
            // contact.
            Assert.False(cancelEnabled);
            Assert.Contains("[Error] 请至少填写一种联系方式", Tips);
            Assert.Contains("[Ok] 修改成功", Tips);
            // The main window labels show the account and 未实名, because M1 has not passed identity
            // checking.
            Assert.Equal(M1, Ui(() => Get<Control>(main, "lblVIP").Text));
            Assert.Equal("未实名", Ui(() => Get<Control>(main, "lblVIPType").Text));
            Assert.Equal("zs_wx", GlobalAgent.GetVIPInfo().Data.WeChat);
        }

        [Fact]
        public void C4_DeviceListShowsRowsRefreshesAndPolls()
        {
            var page = Page<frmComp>("btnComp");
            var g = Grid(page);
            Assert.Equal(4, Ui(() => g.Rows.Count));
            // The remaining-time column starts with 剩余 for time left and 超期 once the lease has run
            // out; A1003 is overdue by less than a day.
            Assert.StartsWith("剩余:4天", Cell(g, "A1001", "剩余时间"));
            Assert.StartsWith("超期:0天", Cell(g, "A1003", "剩余时间"));
            Assert.Equal("办公用", Cell(g, "A1001", "备注"));
            Assert.Equal("点击输入备注", Cell(g, "A1002", "备注"));
            Assert.Equal("离线", Cell(g, "A1002", "状态"));

            GlobalAgent.Power(new[] { "A1002" }, 0); // a change on the server: the background poll brings it in
            // The status only changes through the background poll, because nothing on this page is
            // clicked before the wait.
            Until(() => Cell(g, "A1002", "状态") == "开机中", "the poll");
            GlobalAgent.ModifyRemark("A1002", "新备注"); // not polled: 刷新 reloads it
            Ui(() => Click(page, "btnRefresh_Click"));
            Assert.Contains("[Ok] 刷新成功", Tips);
            Assert.Equal("新备注", Cell(g, "A1002", "备注"));
        }

        [Fact]
        public void C5_RestartRowThenBatchOfAllTicked()
        {
            var page = Page<frmComp>("btnComp");
            Answer(Ask(true), Ask(true));
            // The first queued Ask confirms this single-row restart and the second confirms the
            // batch restart.
            ClickCell(page, "A1001", "重启");
            Assert.Contains("[Ask] 确定重启【A1001】？ -> True", Tips);
            Ui(() => Get<CheckBox>(page, "chkSelectAll").Checked = true); // 全选
            Assert.True(Ui(() => Grid(page).Rows.Cast<DataGridViewRow>().All(r => (bool)r.Cells["选择"].Value)));
            // The batch refuses A1001, restarted just before, and sends A1002 to A1004 as one
            // command, so exactly two restart success tips appear: one for the row and one for the
            // batch.
            Ui(() => Click(page, "btnMuliteRestart_Click"));
            Assert.Contains("[Error] 请勿频繁操作!", Tips); // A1001 was restarted a moment ago
            Assert.Equal(2, Count(Tips, "[Ok] 重启命令下发成功!"));
            Assert.Contains("重启 " + M1 + " A1001", Srv);
            Assert.Contains("重启 " + M1 + " A1002,A1003,A1004", Srv);
            // After both commands, every order on the server shows 重启中.
            Assert.All(GlobalAgent.GetOrder().Data, o => Assert.Equal("重启中", o.OnlineStateName));
        }

        [Fact]
        public void C6_RadminLogsAndStartsViewer()
        {
            var page = Page<frmComp>("btnComp");
            ClickCell(page, "A1001", "Radmin");
            Until(() => Srv.Contains("Type=远程连接 CompID=A1001") && Srv.Contains("Content=Radmin账号:radmin1001"), "the log record");
            // The finally block kills the viewers even when the wait fails, so no child process
            // outlives the test.
            try
            {
                Until(() => Viewers("/connect:127.0.0.1:4899").Any(), "the Radmin viewer");
            }
            finally
            {
                foreach (var p in Viewers("Radmin")) p.Kill();
            }
            // With an empty Radmin域名 the click fails with an error and writes no log record for
            // A1002.
            Ui(() => Row(Grid(page), "A1002").Cells["Radmin域名"].Value = "");
            ClickCell(page, "A1002", "Radmin");
            Assert.Contains("[Error] 连接失败，请联系客服!", Tips);
            Assert.DoesNotContain("CompID=A1002", Srv);
        }

        /// <summary>Viewer stand-ins this test process started (its children) whose command line has the text.</summary>
        static List<Process> Viewers(string text)
        {
            // The search finds child processes of this test process whose command line names
            // Radmin.exe and contains the given text. It walks /proc, so it only works where /proc
            // exists.
            int self = Process.GetCurrentProcess().Id;
            var found = new List<Process>();
            // Directories under /proc whose names are all digits are process IDs.
            foreach (var dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                try
                {
                    // cmdline separates arguments with NUL characters; replacing them with spaces
                    // gives one searchable string.
                    string stat = File.ReadAllText(dir + "/stat"), cmd = File.ReadAllText(dir + "/cmdline").Replace('\0', ' ');
                    // The process name in stat sits in parentheses and may contain spaces, so
                    // parsing starts after the last ')'. For "812 (Radmin.exe) S 700 …", the text
                    // after ") " is "S 700 …", and field [1] is the parent ID, 700.
                    int ppid = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    if (ppid == self && cmd.Contains("Radmin.exe") && cmd.Contains(text))
                        found.Add(Process.GetProcessById(int.Parse(Path.GetFileName(dir))));
                }
                catch (Exception) { } // gone meanwhile
            }
            return found;
        }

        [Fact]
        public void C7_RemarkEditedInCellReachesServer()
        {
            var page = Page<frmComp>("btnComp");
            var g = Grid(page);
            // Editing the remark cell and ending the edit sends the new remark to the server for
            // A1002.
            Ui(() => { ClickCell(page, "A1002", "备注"); g.EditingControl.Text = "测试机"; g.EndEdit(); });
            Ui(() => { ClickCell(page, "A1001", "备注"); g.EndEdit(); }); // left unchanged
            // A1001's edit ended with the text unchanged, and only one success tip appears, so an
            // unchanged remark sends nothing.
            Assert.Equal(1, Count(Tips, "[Ok] 修改成功"));
            var orders = GlobalAgent.GetOrder().Data;
            Assert.Equal("测试机", orders.First(o => o.CompID == "A1002").CustomerRemark);
            Assert.Equal("办公用", orders.First(o => o.CompID == "A1001").CustomerRemark);
        }

        [Fact]
        public void C8_GrantTickedMachineToOtherMember()
        {
            var page = Page<frmComp>("btnComp");
            // Only A1001 is ticked, so only A1001 is granted to M2.
            Ui(() => Row(Grid(page), "A1001").Cells["选择"].Value = true);
            // The member dialog takes M2's account, then the confirmation is answered yes.
            Answer(On<frmSelectVIP>(f => { Enter(f, "txtVIP", M2); Press(f, "btnOK"); }), Ask(true));
            Ui(() => Click(page, "btnMuliteAuthAdd_Click"));
            Assert.Contains("[Ok] 授权成功!", Tips);

            var page2 = Page<frmComp>("btnComp", M2);
            // On M2's page the granted machine shows 被授权 in the 授权 column.
            Assert.Equal("被授权", Cell(Grid(page2), "A1001", "授权"));
            Ui(() => Row(Grid(page2), "A1001").Cells["选择"].Value = true);
            Answer(Ask(true));
            Ui(() => Click(page2, "btnMuliteAuthAdd_Click"));
            // A machine that was itself granted cannot be granted again, and the refusal appears
            // as a warning dialog.
            Assert.Contains("[WarningDialog] 机器A1001是授权机器，不能再次授权!", Tips);
        }

        [Fact]
        public void C9_TourShowsPicturesAndAppliesSettings()
        {
            var tour = Page<frmTour>("btnTour");
            var flow = Get<Control>(tour, "uiFlowLayoutPanel1");
            // The picture size is null until the first panel's PictureBox has an image.
            Func<Size?> picture = () => Find<PictureBox>(flow.Controls[0]).Image?.Size;
            // Each panel's name carries the machine ID after its first nine characters, and the
            // panels start in ID order.
            Assert.Equal(new[] { "A1001", "A1002", "A1003", "A1004" }, Ui(() => flow.Controls.Cast<Control>().Select(c => c.Name.Substring(9)).ToArray()));
            Until(() => picture() != null, "the first pictures");
            Ui(() =>
            {
                Get<ComboBox>(tour, "cboInterval").SelectedIndex = 0; // 5 s
                Get<ComboBox>(tour, "cboResolution").SelectedIndex = 2; // 480x270
                Click(tour, "btnSet_Click");
            });
            Assert.Contains("[Ok] 设置成功", Tips);
            // The panel becomes 486×311, which is 6 wider and 41 taller than the 480×270 picture
            // chosen. New pictures at that size arrive within 15 seconds.
            Assert.Equal(new Size(486, 311), Ui(() => flow.Controls[0].Size));
            Until(() => picture() == new Size(480, 270), "pictures at the new size", 15000);
        }

        [Fact]
        public void C9_LeavingTheTourStopsTheRefreshAndComingBackResumesIt()
        {
            var tour = Page<frmTour>("btnTour");
            var main = Ui(() => (frmMain)tour.TopLevelControl);
            var flow = Get<Control>(tour, "uiFlowLayoutPanel1");
            Func<Image> picture = () => Find<PictureBox>(flow.Controls[0]).Image; // Init rebuilds the panels
            // The go helper calls the main window's btn_Click with the named menu button as
            // sender, the same way a menu click reaches it.
            Action<string> go = button => Ui(() => Call(main, "btn_Click", Get<Control>(main, button), EventArgs.Empty));
            Until(() => picture() != null, "the first pictures");
            go("btnComp"); // away and straight back, while the refresh still waits out its interval
            go("btnTour");
            // The longer 12-second wait covers a refresh that was already waiting out its interval
            // when the page was left.
            Until(() => picture() != null, "pictures after coming back", 12000);
            go("btnComp");
            // Once the page is left, the workRefreshData BackgroundWorker must stop running within
            // 8 seconds.
            Until(() => !Get<System.ComponentModel.BackgroundWorker>(tour, "workRefreshData").IsBusy, "the refresh to stop", 8000);
            go("btnTour");
            // Coming back after the worker stopped must start the pictures again.
            Until(() => picture() != null, "pictures after coming back again");
        }

        [Fact]
        public void C10_MemberInfoShownAndContactsEdited()
        {
            Assert.True(Login(M2));
            var main = ShowMain();
            Ui(() => Call(main, "btn_Click", Get<Control>(main, "btnVIPInfo"), EventArgs.Empty));
            // The member-info page is found inside the main window after the btnVIPInfo menu
            // handler runs.
            var info = Ui(() => Find<frmVIPInfo>(main));
            Func<string, string> label = name => Ui(() => Get<Control>(info, name).Text);
            Assert.Equal("会员账号：" + M2, label("lblVIP"));
            Assert.Equal("QQ：10001", label("lblQQ"));
            Assert.Equal("实名状态：已实名", label("lblVIPType"));
            Answer(On<frmModifyInfo>(f => { Enter(f, "txtWeChat", "ls_new"); Press(f, "btnOK"); }));
            Ui(() => Click(info, "btnModify_Click"));
            // After the contacts dialog is accepted, the page's WeChat label shows the new value
            // without being reopened.
            Assert.Equal("微信：ls_new", label("lblWeChat"));
            Assert.Equal("ls_new", GlobalAgent.GetVIPInfo().Data.WeChat);
        }

        [Fact]
        public void C11_GrantManagementCancelsTickedGrant()
        {
            Assert.True(Login(M1));
            // Both machines are granted to M2 beforehand, so the grant page starts with two rows.
            GlobalAgent.CompAuthAdd(new[] { "A1001", "A1002" }, M2);
            var page = Page<frmCompAuth>("btnAuth");
            Assert.Equal(2, Ui(() => Grid(page).Rows.Count));
            Ui(() => Row(Grid(page), "A1001").Cells["选择"].Value = true);
            Answer(Ask(true));
            Ui(() => Click(page, "btnAuthDel_Click"));
            Assert.Contains("[Ok] 取消授权成功!", Tips);
            // Cancelling the ticked grant removes A1001 from both the grid and the server, and
            // leaves A1002 in both.
            Assert.Equal("A1002", Ui(() => Grid(page).Rows.Cast<DataGridViewRow>().Single().Cells["机器编号"].Value));
            Assert.Equal("A1002", GlobalAgent.GetCompAuth().Data.Single().CompID);
        }

        [Fact]
        public void C12_IdentityCheckThroughScannedQrCode()
        {
            Assert.True(Login(M1));
            // Giving M1 a contact means ShowMain opens no contacts dialog, unlike in C3.
            GlobalAgent.ModifyVIPInfo("10000", "", "");
            var main = ShowMain();
            string url = null;
            bool qr = false;
            // The first attempt gives a 10-character ID number and is refused with an error. The
            // second gives the full 18-character number and opens the QR-code dialog, which
            // records its URL and image before confirming.
            Answer(On<frmCertify>(f => { Enter(f, "txtCertName", "张三"); Enter(f, "txtCertNo", "1101051949"); Click(f, "btnGetCertUrl_Click"); }),
                   On<frmCertify>(f => { Enter(f, "txtCertNo", "11010519491231002X"); Click(f, "btnGetCertUrl_Click"); }),
                   On<frmCertifyCode>(f =>
                   {
                       url = f.Url;
                       qr = Get<PictureBox>(f, "pictureBox1").Image != null;
                       using (var wc = new WebClient()) wc.DownloadData(url); // the member scans the code
                       Click(f, "btnCertifySuccess_Click");
                   }));
            Ui(() => Click(main, "btnCertify_Click"));
            Answered();
            Assert.Contains("[Error] 请填写正确的真实姓名和身份证号码", Tips);
            // The code's URL points at the server's CertifyScan endpoint with an id.
            Assert.StartsWith(GlobalObject.ServerUrl + "/api/CertifyScan?id=", url);
            Assert.True(qr);
            Assert.Contains("[Ok] 实名通过!", Tips);
            // After the check passes, VIPType is 1, and a second click on 实名 reports that the
            // member is already verified.
            Assert.Equal(1, GlobalAgent.GetVIPInfo().Data.VIPType);
            Ui(() => Click(main, "btnCertify_Click"));
            Assert.Contains("[Ok] 您已实名!", Tips);
        }

        /// <summary>The stand-in AutoUpdater compares the XML's version with the entry assembly's, which under
        /// the test runner is not the client's; so this serves a newer version than any, and checks that
        /// frmMain's timer handler reads the XML at GlobalObject.AutoUpadterUrl and the member is asked.</summary>
        [Fact]
        public void C13_UpdateCheckOffersNewerVersion()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own
            // directory.
            string dir = Path.Combine(Path.GetTempPath(), "lessee-c13-" + Guid.NewGuid().ToString("N")), here = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "update"));
            try
            {
                File.Copy(Path.Combine(here, "data.json"), Path.Combine(dir, "data.json"));
                File.WriteAllText(Path.Combine(dir, "update", "AutoUpdaterLesseeClient.xml"),
                    File.ReadAllText(Path.Combine(here, "update", "AutoUpdaterLesseeClient.xml")).Replace("<version>1.0.0.0<", "<version>99.0.0.0<"));
                string api, upd;
                Serve(dir, out api, out upd);
                GlobalObject.AutoUpadterUrl = upd + "AutoUpdaterLesseeClient.xml";
                var main = Ui(() => new frmMain());
                Answer(Box(DialogResult.No));
                // The timer handler is called directly, with a null sender and null arguments,
                // instead of waiting for the timer.
                Ui(() => Call(main, "TimerAutoUpdate_Elapsed", null, null));
                Until(() => Tips.Contains("AutoUpdater: update to version 99.0.0.0 offered"), "the update question");
                // The queued Box answers No, so the offer is declined.
                Assert.Contains("answer: No", Tips);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void C14_ExitAsksAndNoKeepsWindowOpen()
        {
            Assert.True(Login(M2));
            var main = ShowMain();
            // Three answers are queued. The exit button's question is answered No, the first Close
            // is answered No and the window stays open, and the second Close is answered Yes.
            Answer(Ask(false), Ask(false), Ask(true));
            Ui(() => Click(main, "btnExit_Click"));
            Ui(() => main.Close());
            Assert.True(Ui(() => main.Visible && !main.IsDisposed));
            Ui(() => main.Close());
            Assert.True(Ui(() => !main.Visible || main.IsDisposed));
            // Both refusals ask the same question, 确定退出系统.
            Assert.Equal(2, Count(Tips, "[Ask] 确定退出系统？ -> False"));
            Assert.Contains("[Ask] 确定退出系统？ -> True", Tips);
        }

        [Theory]
        [InlineData("btnPurchase")]
        [InlineData("btnOrder")]
        public void C15_MenusNotBuiltYet(string button)
        {
            // The main window here is created without a login; the purchase and order menus only
            // warn that they are still being developed.
            var main = Ui(() => new frmMain());
            Ui(() => Call(main, "btn_Click", Get<Control>(main, button), EventArgs.Empty));
            Assert.Contains("[Warning] 功能正在开发中，敬请期待!", Tips);
        }
    }
}
