/*
 * Starts the client: sets the server and updater addresses, starts the public IP call and the
 * auto-update check, then shows the login dialog. The dialog calls Frm_OnLogin, which stores the
 * user name and the server's token on success. The main window runs only after a successful login;
 * otherwise Main returns and the application ends.
 */
using AutoUpdaterDotNET;
using ComputerLesseeClient.Agent.Response;
using ComputerLesseeClient.Class;
using ComputerLesseeClient.Forms;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace ComputerLesseeClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // LESSEE_SERVER_URL and LESSEE_UPDATER_URL point a run at another server.
            GlobalObject.ServerUrl = Environment.GetEnvironmentVariable("LESSEE_SERVER_URL") ?? "http://server.example:50001";
            // The updater manifest name is appended to the base, so a base of X yields
            // X/AutoUpdaterLesseeClient.xml.
            GlobalObject.AutoUpadterUrl = string.Format("{0}/AutoUpdaterLesseeClient.xml", Environment.GetEnvironmentVariable("LESSEE_UPDATER_URL") ?? "https://server.example:50002");
            // This token is replaced by the server's token after a successful login.
            GlobalObject.Token = "1";

            ServerLog.GetPublicIPInvoke();

            // Any update failure is swallowed, so startup still reaches the login dialog.
            try
            {
                //自动更新
                AutoUpdater.Start(GlobalObject.AutoUpadterUrl);
            }
            catch (Exception)
            {
            }

            UILoginRegForm frm = new UILoginRegForm();
            frm.ShowInTaskbar = true;
            frm.Text = "登录";
            frm.Title = "系统登录";
            frm.SubText = System.Windows.Forms.Application.ProductVersion;
            frm.OnLogin += Frm_OnLogin;
            frm.LoginImage = UILoginRegForm.UILoginImage.Login4;
            frm.ButtonRegClick += Frm_ButtonRegClick;
            frm.ShowDialog();

            // IsLogin reflects the result of Frm_OnLogin; closing the dialog without logging in
            // exits here.
            if (frm.IsLogin)
            {
                UIMessageTipCommon.ShowOk("登录成功");
                frm.Dispose();
            }
            else
            {
                return;
            }

            Application.Run(new frmMain());
        }

        private static void Frm_ButtonRegClick(object sender, EventArgs e)
        {
            using (frmReg frm = new frmReg())
            {
                frm.ShowDialog();
            }
        }

        private static bool Frm_OnLogin(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                UIMessageTipCommon.ShowError("账号和密码不能为空!");
                return false;
            }

            UIWaitFormService.ShowWaitForm("正在登录中，请稍候...");

            // Input made only of whitespace is rejected without a server call, and the wait form
            // is hidden first so it is not left open.
            if (userName.Trim().Length == 0 && password.Trim().Length == 0)
            {
                UIWaitFormService.HideWaitForm();
                return false;
            }

            LoginResponse ret = GlobalAgent.Login(userName, password);

            UIWaitFormService.HideWaitForm();

            if (ret.Code == 0)
            {
                GlobalObject.VIP = userName;
                GlobalObject.Token = ret.Data.Token;
                return true;
            }
            else
            {
                UIMessageTipCommon.ShowError(ret.Message);
                return false;
            }
        }
    }
}
