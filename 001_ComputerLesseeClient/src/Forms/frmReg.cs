/*
 * Registers an account by phone number: the user requests an SMS code, enters it with a password
 * typed twice, ticks the agreement, and the form submits everything through GlobalAgent.Reg. The
 * TextChanged and CheckedChanged handlers turn the send and register buttons on or off depending
 * on whether their inputs are empty, and Load runs them once to set the starting state. A
 * successful send stores lastSendCodeTime, disables the send button and starts a one-minute timer
 * that turns it back on; sends within 60 seconds of the last one are refused.
 */
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using System;
using Sunny.UI;

namespace ComputerLesseeClient.Forms
{
    public partial class frmReg : UIForm
    {
        /// <summary>上一次发送验证码的时间</summary>
        private DateTime lastSendCodeTime;
        /// <summary>
        /// One-shot timer that turns the send button back on after the 60-second cooldown.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        public frmReg()
        {
            InitializeComponent();
            this.txtPhone.TextChanged += TxtPhone_TextChanged;
            this.txtCode.TextChanged += txt_TextChanged;
            this.txtPwd.TextChanged += txt_TextChanged;
            this.txtRePwd.TextChanged += txt_TextChanged;
            this.chkUserAgreement.CheckedChanged += txt_TextChanged;
            //创建定时器
            timer = new System.Windows.Forms.Timer();
            //定义定时时间
            timer.Interval = 60000;
            //给timer计时器添加事件
            timer.Tick += new EventHandler(Timer_Tick);
            this.uiLinkLabelAgreement.LinkColor = System.Drawing.Color.FromArgb(80, 160, 255);
        }
        /// <summary>
        /// Stops the timer after its first tick, so each successful send re-enables the button
        /// exactly once.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            this.btnSendCode.Enabled = true;
            timer.Stop();
        }

        private void frmReg_Load(object sender, EventArgs e)
        {
            // Called with null arguments only to set the initial button states; every field starts
            // empty, so both buttons start disabled.
            this.TxtPhone_TextChanged(null, null);
            this.txt_TextChanged(null, null);
        }

        private void btnSendCode_Click(object sender, EventArgs e)
        {
            // lastSendCodeTime starts as DateTime.MinValue, so the first click always passes this
            // check.
            TimeSpan ts = DateTime.Now - lastSendCodeTime;
            if (ts.TotalSeconds <= 60)
            {
                // ToInt16 rounds the elapsed seconds, so 12.6 s becomes 13 and the message says 47
                // seconds remain.
                UIMessageTip.ShowError($"频繁发送，请{60 - System.Convert.ToInt16(ts.TotalSeconds)}秒后再试!");
                return;
            }
            var phone = this.txtPhone.Text;
            if (!ValidateHelper.IsPhone(phone))
            {
                this.txtPhone.Focus();
                UIMessageTip.ShowError("手机号不正确!");
                return;
            }
            var res = GlobalAgent.SendCode(phone, (int)VerificationCodeType.Reg);
            if (res.Code == (int)ErrorCode.Success)
            {
                // The time is recorded only after the server accepts the request, so a failed send
                // does not start the cooldown.
                this.lastSendCodeTime = DateTime.Now;
                UIMessageTip.ShowOk("发送成功");
                this.btnSendCode.Enabled = false;
                timer.Start();
            }
            else
            {
                UIMessageTip.ShowError(res.Message);
            }
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            var phone = this.txtPhone.Text;
            if (!ValidateHelper.IsPhone(phone))
            {
                this.txtPhone.Focus();
                UIMessageTip.ShowError("手机号不正确!");
                return;
            }
            // The enable check counts untrimmed length, so input of only spaces enables the button
            // but is rejected here.
            var pwd = this.txtPwd.Text.Trim();
            var rePwd = this.txtRePwd.Text.Trim();
            var code = this.txtCode.Text.Trim();
            if (code == "")
            {
                this.txtCode.Focus();
                UIMessageTip.ShowError("验证码不能为空!");
                return;
            }
            if (pwd == "")
            {
                this.txtPwd.Focus();
                UIMessageTip.ShowError("密码不能为空!");
                return;
            }
            if (rePwd == "")
            {
                this.txtRePwd.Focus();
                UIMessageTip.ShowError("重复密码不能为空!");
                return;
            }
            // Checks run in field order and stop at the first failure; the mismatch check sets no
            // focus.
            if (pwd != rePwd)
            {
                UIMessageTip.ShowError("两次输入密码不一致!");
                return;
            }
            if (!ValidateHelper.IsPwd(pwd))
            {
                this.txtPwd.Focus();
                UIMessageTip.ShowError("密码需要8-20位，字母、数字组合");
                return;
            }
            var res = GlobalAgent.Reg(phone, pwd, code);
            if (res.Code == (int)ErrorCode.Success)
            {
                UIMessageTip.ShowOk("注册成功");
                // DialogResult.Yes lets the caller that opened this form as a dialog tell a
                // completed registration from a cancelled one.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
            else
            {
                UIMessageTip.ShowError(res.Message);
            }
        }

        private void TxtPhone_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPhone.Text.Length == 0)
            {
                this.btnSendCode.Enabled = false;
            }
            else
            {
                this.btnSendCode.Enabled = true;
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (this.txtCode.Text.Length == 0
                || this.txtPhone.Text.Length == 0
                || this.txtPwd.Text.Length == 0
                || this.txtRePwd.Text.Length == 0
                || !this.chkUserAgreement.Checked)
            {
                this.btnReg.Enabled = false;
            }
            else
            {
                this.btnReg.Enabled = true;
            }
        }

        private void uiLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }
    }
}
