/*
 * Checks the local rules beneath the client's jobs, where a broken rule could still let the normal
 * path pass. Each theory sets a form's fields or private fields, runs one handler, and reads Tips
 * and the server record Srv. Registration rows must stop before the server is reached. The
 * remaining rules cover the SMS resend wait, the restart guard, the remaining-time text and
 * colour, the tour sort order, and how tour settings persist in Config.ini.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComputerLesseeClient.Forms;
using Xunit;

namespace ComputerLesseeClient.Tests
{
    /// <summary>The rules the jobs rest on, where a fault would hide behind a working happy path.</summary>
    public class RuleTests : ClientTest
    {
        /// <summary>
        /// P is a well-formed phone number, and PwdRule is the message for any password outside 8
        /// to 20 characters or not made only of letters and digits.
        /// </summary>
        const string P = "13900000009", PwdRule = "密码需要8-20位，字母、数字组合";

        [Theory]
        [InlineData("btnSendCode_Click", "1390000000", "", "", "", "手机号不正确!")]
        [InlineData("btnReg_Click", "23900000009", "123456", "abc12345", "abc12345", "手机号不正确!")]
        [InlineData("btnReg_Click", P, " ", "abc12345", "abc12345", "验证码不能为空!")]
        [InlineData("btnReg_Click", P, "123456", " ", "abc12345", "密码不能为空!")]
        [InlineData("btnReg_Click", P, "123456", "abc12345", "", "重复密码不能为空!")]
        [InlineData("btnReg_Click", P, "123456", "abc12345", "abc12346", "两次输入密码不一致!")]
        [InlineData("btnReg_Click", P, "123456", "abc1234", "abc1234", PwdRule)]
        [InlineData("btnReg_Click", P, "123456", "abcd1234abcd1234abcd1", "abcd1234abcd1234abcd1", PwdRule)]
        [InlineData("btnReg_Click", P, "123456", "abcdefgh", "abcdefgh", PwdRule)]
        [InlineData("btnReg_Click", P, "123456", "12345678", "12345678", PwdRule)]
        [InlineData("btnReg_Click", P, "123456", "abc_12345", "abc_12345", PwdRule)]
        [InlineData("btnReg_Click", P, "123456", "abcd1234abcd1234abcd", "abcd1234abcd1234abcd", "验证码错误")] // 20 pass, the server answers
        public void RegisterChecksInputBeforeServer(string handler, string phone, string code, string pwd, string rePwd, string error)
        {
            // In order: a 10-digit phone, a phone starting with 2, blank code, blank password,
            // empty repeat, mismatch, 7 characters, 21 characters, letters only, digits only, and
            // an underscore. Each one is refused locally.
            Ui(() =>
            {
                var reg = new frmReg();
                Enter(reg, "txtPhone", phone);
                Enter(reg, "txtCode", code);
                Enter(reg, "txtPwd", pwd);
                Enter(reg, "txtRePwd", rePwd);
                Click(reg, handler);
            });
            // Every row expects its error tip, no Ok tip, and an empty Srv. The 20-character row
            // passes every local check and only the server's answer refuses its code.
            Assert.Contains("[Error] " + error, Tips);
            Assert.DoesNotContain("[Ok]", Tips);
            Assert.Equal("", Srv);
        }

        [Theory]
        [InlineData(30, "[Error] 频繁发送，请30秒后再试!", false)]
        [InlineData(61, "[Ok] 发送成功", true)]
        public void SendCodeWaitsSixtySeconds(int secondsAgo, string tip, bool sent)
        {
            Ui(() =>
            {
                var reg = new frmReg();
                Enter(reg, "txtPhone", P);
                // lastSendCodeTime is set directly. At 30 seconds ago the resend is refused and
                // the message gives the 30 seconds left of 60; at 61 seconds the SMS is sent.
                Set(reg, "lastSendCodeTime", DateTime.Now.AddSeconds(-secondsAgo));
                Click(reg, "btnSendCode_Click");
            });
            Assert.Contains(tip, Tips);
            Assert.Equal(sent, Srv.Contains("短信 " + P));
        }

        [Theory]
        [InlineData("在线", 30, "[Error] 请勿频繁操作!")]
        [InlineData("在线", 61, "[Ask] 确定重启【A1001】？ -> False")]
        [InlineData("开机中", -1, "[Error] 机器正在启动，请稍后再试!")]
        [InlineData("重启中", -1, "[Error] 机器正在启动，请稍后再试!")]
        public void RestartGuard(string state, int secondsSinceLastCommand, string tip)
        {
            var page = Page<frmComp>("btnComp");
            Ui(() =>
            {
                // The state is written into the row. A negative secondsSinceLastCommand leaves
                // dicLastPowerTime without an entry for A1001.
                Row(Grid(page), "A1001").Cells["状态"].Value = state;
                if (secondsSinceLastCommand >= 0)
                    Get<Dictionary<string, DateTime>>(page, "dicLastPowerTime")["A1001"] = DateTime.Now.AddSeconds(-secondsSinceLastCommand);
            });
            Answer(Ask(false));
            // 在线 at 30 seconds is refused as too frequent. At 61 seconds the confirmation is asked
            // and answered False. 开机中 and 重启中 are refused while the machine starts. No row sends a
            // restart.
            ClickCell(page, "A1001", "重启");
            Assert.Contains(tip, Tips);
            Assert.DoesNotContain("重启 ", Srv);
        }

        [Theory]
        [InlineData(1500, "剩余:1天1小时0分钟", "FF008000")]
        [InlineData(1440, "剩余:1天0小时0分钟", "FF008000")]
        [InlineData(1439, "剩余:0天23小时59分钟", "FFFF7F27")]
        [InlineData(1, "剩余:0天0小时1分钟", "FFFF7F27")]
        [InlineData(0, "超期:0天0小时0分钟", "FFFF0000")]
        [InlineData(-90, "超期:0天1小时30分钟", "FFFF0000")]
        public void RemainingTimeTextAndColour(int minutes, string text, string argb)
        {
            var e = Ui(() =>
            {
                var page = new frmComp();
                // The cell value is the remaining minutes. The CellFormatting handler is called
                // directly on row 0 of the remaining-time column.
                var args = new DataGridViewCellFormattingEventArgs(Grid(page).Columns["剩余时间"].Index, 0, minutes, typeof(string), new DataGridViewCellStyle());
                Call(page, "uiDataGridView1_CellFormatting", Grid(page), args);
                page.Dispose();
                return args;
            });
            // The text splits minutes into days, hours and minutes: 1500 gives 1 day 1 hour 0
            // minutes. Zero and below show 超期 with the absolute value, so -90 gives 1 hour 30
            // minutes.
            Assert.Equal(text, e.Value);
            // ToArgb in X8 form compares the colour with the alpha byte first. 1440 minutes and
            // above share one colour, 1 to 1439 another, and 0 and below a third.
            Assert.Equal(argb, e.CellStyle.ForeColor.ToArgb().ToString("X8"));
        }

        [Theory]
        [InlineData("按剩余时间", "A1003,A1004,A1001,A1002")]
        [InlineData("按备注", "A1002,A1004,A1001,A1003")]
        [InlineData("按剩余时间>按编号", "A1001,A1002,A1003,A1004")]
        public void TourSort(string sorts, string order)
        {
            var tour = Page<frmTour>("btnTour");
            var flow = Get<Control>(tour, "uiFlowLayoutPanel1");
            // Sorts separated by '>' are applied one after another, each with its own btnSet
            // click; the last row shows the final sort setting the order.
            foreach (string sort in sorts.Split('>'))
                Ui(() => { Get<ComboBox>(tour, "cboSort").SelectedItem = sort; Click(tour, "btnSet_Click"); });
            Assert.Equal(order, Ui(() => string.Join(",", flow.Controls.Cast<Control>().Select(c => c.Name.Substring(9)))));
        }

        [Theory]
        [InlineData(2, 55, 2, 10, 1)]
        [InlineData(1, 0, 0, 3, 0)]
        public void TourSettingsRoundTripThroughConfigIni(int sort, int interval, int quality, int resolution, int remote)
        {
            var names = new[] { "cboSort", "cboInterval", "cboQuality", "cboResolution", "cboRemote" };
            try
            {
                Ui(() =>
                {
                    var tour = new frmTour();
                    var set = new[] { sort, interval, quality, resolution, remote };
                    for (int i = 0; i < 5; i++) Get<ComboBox>(tour, names[i]).SelectedIndex = set[i];
                    // Calling the FormClosed handler saves the five combo indexes to Config.ini in
                    // the base directory.
                    Call(tour, "frmTour_FormClosed", tour, new FormClosedEventArgs(CloseReason.UserClosing));
                    tour.Dispose();
                });
                var back = Ui(() =>
                {
                    // A fresh frmTour reads the saved indexes back, so the array must match the
                    // one set.
                    var tour = new frmTour(); // the next start
                    var r = names.Select(n => Get<ComboBox>(tour, n).SelectedIndex).ToArray();
                    tour.Dispose();
                    return r;
                });
                Assert.Equal(new[] { sort, interval, quality, resolution, remote }, back);
            }
            finally { File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini")); }
        }
    }
}
